/*
 * Turns an update message about a business document into an inbox notification and sends it.
 * LoadXML builds the subject from the message and document number and gets the body from
 * GetUpdateBody. It gathers the receivers' e-mail values and hands everything to
 * clsNotificaciones.SendInboxCN. GetUpdateBody loads the purchase order, release, invoice or
 * transport document named by company and number, then serialises it through CreateXML. CreateXML
 * passes the result to the matching CompleteFill method, which rebuilds it as a NewDataSet/Table
 * document enriched with names, contacts and dates from further lookups; an XSLT template then
 * renders that document in the user's culture. Every path reads the LoginInfo kept by the
 * constructor, and template paths go through HttpContext.Current, so the class needs a live HTTP
 * request.
 */
using System;
using System.Xml;
using System.Web;
using System.Text;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Util;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Xml.Serialization;
using System.IO;
using System.Configuration;
using System.Xml.Xsl;
using System.Data;
using SupplyTrack.Exceptions;
using SupplyTrack.Resources;

namespace SupplyTrack.BLL
{
    public class UpdateBLL
    {
        #region Variables de instancia

        /// <summary>
        /// Data mapper taken from the shared IBatisNet Mapper.Instance() when the object is built;
        /// the lookups below go through their own DAL objects instead.
        /// </summary>
        protected IBatisNet.DataMapper.ISqlMapper mapper;
        /// <summary>
        /// Two-letter language prefix of the login culture, e.g. "es-MX" becomes "es"; a culture
        /// string of length 0 or 1 gives an empty string. Template selection below passes
        /// li.Culture, the full value, not this field.
        /// </summary>
        protected string culture;
        protected string login;
        /// <summary>
        /// Company id copied from the login; the notification methods use the company number
        /// carried in each update rather than this value.
        /// </summary>
        protected int idCompany = 0;
        protected string[] rights;
        /// <summary>
        /// Starts as a fresh LoginInfo but is replaced by the constructor argument, so after
        /// construction it is the same object the caller passed in.
        /// </summary>
        protected LoginInfo li = new LoginInfo();

        #endregion

        #region Constructor

        /// <summary>
        /// Copies the login details into fields; info and info.Culture must not be null, or the
        /// length check throws a NullReferenceException before any field is set.
        /// </summary>
        public UpdateBLL(LoginInfo info)
        {
            // The length test guards Substring(0, 2), which would throw on a one-character culture
            // such as "e".
            culture = info.Culture.Length > 1 ? info.Culture.Substring(0, 2) : string.Empty;
            login = info.Login;
            idCompany = info.IdCompany;
            rights = info.Rights;
            li = info;
            // Mapper.Instance() returns the process-wide configured mapper, so each UpdateBLL
            // shares the same instance.
            mapper = IBatisNet.DataMapper.Mapper.Instance();
        }

        #endregion

        #region Servicio de crear actualizaciones

        /// <summary>
        /// Entry point for an update: builds subject and body, collects recipients, then sends one
        /// inbox notification. Any failure, including the parsing of the company number, is logged
        /// and rethrown as a SupplyTrackUnhandledException.
        /// </summary>
        public void LoadXML(SupplyTrack.Objects.WSV2.Update objUpdate, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // Declared outside the try so the catch block can put whatever subject was built so
            // far into the logged message; a failure before the subject is set leaves it empty.
            string subject = "";
            try
            {
                LogWebService logWebSerice = new LogWebService();
                XmlDataDocument xmlDataDocument = new XmlDataDocument();
                EntidadBLL entidadBLL = new EntidadBLL(li);
                Entidad entidad = new Entidad();
                EntidadFinder filtro = new EntidadFinder();
                string body = "";
                string emailReceptores = "";

                // The subject is the message text followed by a space and the document number,
                // e.g. message "Shipment delayed" with number "PO-100" gives "Shipment delayed
                // PO-100".
                subject = objUpdate.Message;
                subject = subject + " " + objUpdate.DocumentNumber;

                // The body is whatever GetUpdateBody returns: rendered template markup, the
                // DocumentNumberInvalid text when the document is not found, an exception message
                // for the first three document types, or null for an unrecognised type. Company
                // must parse as an int or a FormatException reaches the catch below.
                body = GetUpdateBody(objUpdate.DocumentType.ToString(), int.Parse(objUpdate.Company), objUpdate.DocumentNumber, objUpdate.Message);

                // Builds the recipient string by appending each receiver's eMail value in list
                // order; a null Receiver collection throws and is handled by the catch.
                foreach (SupplyTrack.Objects.WSV2.User Receptor in objUpdate.Receiver)
                {
                    emailReceptores += Receptor.eMail;
                }

                // The company number is parsed a second time for the send call; the same text
                // parsed successfully above, so this parse cannot fail here.
                int idCompania = int.Parse(objUpdate.Company);
                
                // Sends from the logged-in user for the update's company, passing the DirSitio
                // application setting, subject, body and recipient string, followed by the literal
                // arguments exactly as written.
                clsNotificaciones.SendInboxCN(li.Login, idCompania, ConfigurationSettings.AppSettings["DirSitio"], subject, body, emailReceptores, 'T', null, false, string.Empty); // Metodo de notificaciones
            }
            catch (Exception exception)
            {
                // The log text is WSInternalErrorLoading followed by WS_UnhandledExceptionUpdate
                // with #SUBJECT# replaced by the subject; only for a
                // SupplyTrackValidationException is a newline and the original message added. The
                // original exception is kept as the inner exception.
                SupplyTrackUnhandledException stex = new SupplyTrackUnhandledException(LogMessages.WSInternalErrorLoading + LogMessages.WS_UnhandledExceptionUpdate.Replace("#SUBJECT#", subject) + ((exception is SupplyTrackValidationException) ? '\n' + exception.Message : string.Empty), exception);
                // Logging happens before the throw so the error record exists even if the caller
                // swallows the exception.
                ErrorLogBLL.InsertErrorLog(stex, li);
                throw stex;

            }
        }

        #region Métodos Particulares

        /// <summary>
        /// Chooses a document type from the string via Document.GetEnum, then loads the document by
        /// company id and number. Found documents go through CreateXML and the type's XSLT
        /// template; the inner XML of the node matching the culture becomes the body. Missing
        /// documents give the DocumentNumberInvalid text.
        /// </summary>
        private string GetUpdateBody(string webServiceType, int idCompany, string documentNumber, string message)
        {
            switch (Document.GetEnum(webServiceType))
            {
                // Purchase orders are looked up by company id and order number (NumeroOrden).
                case Brimelor.Shared.Enums.DocumentGeneralType.PurchaseOrder:
                    {
                        OrdenFinder finderOrden = new OrdenFinder();
                        OrdenDAL daoOrden = new OrdenDAL();
                        Orden order;

                        finderOrden.IdCompania = idCompany;
                        finderOrden.NumeroOrden = documentNumber;

                        try
                        {
                            // SelectOrder returns null when no order matches, which selects the
                            // DocumentNumberInvalid branch below.
                            order = daoOrden.SelectOrder(finderOrden);

                            if (order != null)
                            {
                                // The returned document has NewDataSet as its root, holding one
                                // Table element with the order fields plus the added lookup fields
                                // that the template reads.
                                XmlDataDocument xmlDataDocument = CreateXML(order, message, Brimelor.Shared.Enums.DocumentGeneralType.PurchaseOrder);
                            
                                // The template path is relative and resolved by MapPath against
                                // the current request's path, so it only finds the file when the
                                // request comes from a page two folder levels below the folder
                                // that holds Recursos; HttpContext.Current must be non-null.
                                StringBuilder xmlNodesTemplate = clsNotificaciones.compileTemplate(HttpContext.Current.Server.MapPath("../../Recursos/Plantillas/NotificacionOrdenCompra.xslt"), xmlDataDocument, null);
                                // compileTemplate produces output holding versions for several
                                // cultures, and selectTemplateByCulture picks the node for the
                                // full li.Culture value.
                                XmlNode xmlNodeTemplate = clsNotificaciones.selectTemplateByCulture(xmlNodesTemplate, li.Culture);

                                // InnerXml returns the markup inside the chosen node, not the
                                // node's own tag, so the body is just the rendered content.
                                return xmlNodeTemplate.InnerXml;
                            }
                            else
                            {
                                return LogMessages.DocumentNumberInvalid;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any lookup, serialisation or template failure for this type becomes
                            // the notification body instead of an exception, so the message is
                            // still sent.
                            return ex.Message;
                        }
                    }
                // Releases are looked up by company id and release number through
                // SelectObjectReleaseByNumber, then rendered with the ReleaseNotification
                // template.
                case Brimelor.Shared.Enums.DocumentGeneralType.Release:
                    {
                        ReleaseFinder finderRelease = new ReleaseFinder();
                        ReleaseDAL daoRelease = new ReleaseDAL();
                        Release release;

                        finderRelease.IdCompany = idCompany;
                        finderRelease.ReleaseNumber = documentNumber;

                        try
                        {
                            release = daoRelease.SelectObjectReleaseByNumber(finderRelease);

                            if (release != null)
                            {
                                XmlDataDocument xmlDataDocument = CreateXML(release, message, Brimelor.Shared.Enums.DocumentGeneralType.Release);

                                StringBuilder xmlNodesTemplate = clsNotificaciones.compileTemplate(HttpContext.Current.Server.MapPath("../../Recursos/Plantillas/ReleaseNotification.xslt"), xmlDataDocument, null);
                                XmlNode xmlNodeTemplate = clsNotificaciones.selectTemplateByCulture(xmlNodesTemplate, li.Culture);

                                return xmlNodeTemplate.InnerXml;
                            }
                            else
                            {
                                return LogMessages.DocumentNumberInvalid;
                            }
                        }
                        catch (Exception ex)
                        {
                            // As with orders, the error text is returned as the body rather than
                            // rethrown.
                            return ex.Message;
                        }
                    }
                // Purchase invoices are looked up by company id and folio (Folio).
                case Brimelor.Shared.Enums.DocumentGeneralType.PurchaseInvoice:
                    {
                        FacturaFinder finderFactura = new FacturaFinder();
                        FacturaDAL daoFactura = new FacturaDAL();
                        Factura invoice = new Factura();

                        finderFactura.IdCompania = idCompany;
                        finderFactura.Folio = documentNumber;

                        try
                        {
                            // The pre-built Factura above is replaced by the query result, so a
                            // null result still selects the not-found branch.
                            invoice = daoFactura.SelectFacturaByNumberCompanyId(finderFactura);

                            if (invoice != null)
                            {
                                XmlDataDocument xmlDataDocument = CreateXML(invoice, message, Brimelor.Shared.Enums.DocumentGeneralType.PurchaseInvoice);
                            
                                // Invoices use the NotificacionFacturaCompra template with the
                                // same relative-path resolution as the other cases.
                                StringBuilder xmlNodesTemplate = clsNotificaciones.compileTemplate(HttpContext.Current.Server.MapPath("../../Recursos/Plantillas/NotificacionFacturaCompra.xslt"), xmlDataDocument, null);
                                XmlNode xmlNodeTemplate = clsNotificaciones.selectTemplateByCulture(xmlNodesTemplate, li.Culture);

                                return xmlNodeTemplate.InnerXml;
                            }
                            else
                            {
                                return LogMessages.DocumentNumberInvalid;
                            }
                        }
                        catch (Exception ex)
                        {
                            return ex.Message;
                        }
                    }
                // Transport documents are looked up by company id and waybill number (NumeroGuia)
                // and rendered with the NotificacionEmbarque template.
                case Brimelor.Shared.Enums.DocumentGeneralType.TransportDocument:
                    {
                        DocumentoTransporteFinder finderDocumentoTransporte = new DocumentoTransporteFinder();
                        DocumentoTransporteDAL daoDocumentoTransporte = new DocumentoTransporteDAL();
                        DocumentoTransporte documentoTransporte = new DocumentoTransporte();

                        finderDocumentoTransporte.IdCompania = idCompany;
                        finderDocumentoTransporte.NumeroGuia = documentNumber;
                        try
                        {
                            documentoTransporte = daoDocumentoTransporte.SelectTransportDocument(finderDocumentoTransporte);

                            if (documentoTransporte != null)
                            {
                                XmlDataDocument xmlDataDocument = CreateXML(documentoTransporte, message, Brimelor.Shared.Enums.DocumentGeneralType.TransportDocument);

                                StringBuilder xmlNodesTemplate = clsNotificaciones.compileTemplate(HttpContext.Current.Server.MapPath("../../Recursos/Plantillas/NotificacionEmbarque.xslt"), xmlDataDocument, null);
                                XmlNode xmlNodeTemplate = clsNotificaciones.selectTemplateByCulture(xmlNodesTemplate, li.Culture);

                                return xmlNodeTemplate.InnerXml;
                            }
                            else
                            {
                                return LogMessages.DocumentNumberInvalid;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Unlike the other three cases, errors here propagate, so LoadXML logs
                            // them and no notification is sent. Only the message text is carried;
                            // the original exception type and stack are not.
                            throw new Exception(ex.Message);
                        }
                    }
                default:
                    // An unrecognised document type yields a null body, and LoadXML still sends
                    // the notification.
                    return null;
            }
        }

        /// <summary>
        /// Serialises any public object with XmlSerializer, loads the XML into an XmlDataDocument,
        /// then hands it to the CompleteFill method for the given type; an unlisted type returns
        /// null. Failures are rethrown as a plain Exception that keeps only the message.
        /// </summary>
        public XmlDataDocument CreateXML(object YourClassObject, string message, Brimelor.Shared.Enums.DocumentGeneralType webServiceType)
        {
            try
            {
                XmlDataDocument xmlDataDocument = new XmlDataDocument();
                // The serializer is built for the runtime type, so the root element follows that
                // class's XML mapping; each CompleteFill method finds its root by the element name
                // it expects (Orden, Release, Factura or DocumentoTransporte).
                XmlSerializer xmlSerializer = new XmlSerializer(YourClassObject.GetType());

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    //Creamos un objeto MemoryStream para tener acceso a los XML
                    xmlSerializer.Serialize(memoryStream, YourClassObject);
                    // The stream must be rewound after Serialize leaves it at the end; without
                    // this, Load would read nothing and throw on the missing root element.
                    memoryStream.Position = 0;
                    xmlDataDocument.Load(memoryStream);
                }

                // Each case matches one case in GetUpdateBody, so the document type decides both
                // the serialised shape and the enrichment applied.
                switch (webServiceType)
                {
                    case Brimelor.Shared.Enums.DocumentGeneralType.PurchaseOrder:
                    {
                        return CompleteFillPurchaseOrdersXML(xmlDataDocument, message);
                    }
                    case Brimelor.Shared.Enums.DocumentGeneralType.Release:
                    {
                        return CompleteFillReleaseOrdersXML(xmlDataDocument, message);
                    }
                    case Brimelor.Shared.Enums.DocumentGeneralType.PurchaseInvoice:
                    {
                        return CompleteFillPurchaseInvoicesXML(xmlDataDocument, message);
                    }
                    case Brimelor.Shared.Enums.DocumentGeneralType.TransportDocument:
                    {
                        return CompleteFillTransportDocumentsXML(xmlDataDocument, message);
                    }
                    default:
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //Método que nos completa la plantilla requerida con los demás datos complementarios
        public XmlDataDocument CompleteFillPurchaseOrdersXML(XmlDataDocument xmlDataDocument, string message)
        {
            // Enriches a serialised order: its child markup is copied into NewDataSet/Table and
            // elements are appended for the action, message, site URL, supplier, buyer/seller and
            // destination names with their contacts, and the current user's contact. A new
            // document with NewDataSet as root is returned. Missing nodes, non-numeric ids or
            // failed lookups throw and end in the catch.
            try
            {
                UserFinder userFinder = new UserFinder();
                UserDAL userDAL = new UserDAL();
                User user = new User();
                EntidadFinder entidadFinder = new EntidadFinder();
                EntidadDAL entidadDAL = new EntidadDAL();
                Entidad entidad = new Entidad();
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                Ubicacion ubicacion = new Ubicacion();

                //CREACIÓN DE INFORMACION EN BASE AL CAMBIO DE XML DE PEDIDOS
                XmlNode purchaseOrderNode = xmlDataDocument.SelectSingleNode("descendant::Orden");
                // The field markup is captured before NewDataSet is added, so the copy placed in
                // Table does not contain NewDataSet itself.
                string nodos = purchaseOrderNode.InnerXml;
 
                XmlElement atuCO = xmlDataDocument.CreateElement("NewDataSet");
                // NewDataSet becomes the last child of Orden, after the original fields; later
                // descendant:: queries return the first match in document order, so they read the
                // original fields rather than the copies inside Table.
                purchaseOrderNode.AppendChild(atuCO);
                XmlNode nodoNewDataSet = xmlDataDocument.SelectSingleNode("descendant::NewDataSet");
                atuCO = xmlDataDocument.CreateElement("Table");
                // Assigning InnerXml re-parses the captured text, giving Table its own copy of
                // every order field.
                atuCO.InnerXml = nodos;
                nodoNewDataSet.AppendChild(atuCO);

                XmlNode nodoTabla = xmlDataDocument.SelectSingleNode("descendant::Table");

                atuCO = xmlDataDocument.CreateElement("AccionRealizada");

                // The action element holds the literal text "Message" for the template.
                atuCO.InnerText = "Message";
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("Message");
                atuCO.InnerText = message;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URLSitio");
                // URLSitio and URLSitioEstilo both get the DirSitio setting; a missing setting
                // gives null, which leaves the elements empty.
                atuCO.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URLSitioEstilo");
                atuCO.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoTabla.AppendChild(atuCO);

                XmlNode idSupplierNode = xmlDataDocument.SelectSingleNode("descendant::IdProveedor");
                // IdProveedor must be present and numeric; a missing node gives a
                // NullReferenceException and bad text a FormatException.
                entidadFinder.IdEntidad = int.Parse(idSupplierNode.InnerText);
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                // The trailing underscore keeps the added element name apart from the serialised
                // fields.
                atuCO = xmlDataDocument.CreateElement("ProveedorCliente_");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                userFinder.Login = entidad.LoginContacto;

                // Contact fields are added only when the entity has a contact login; a null login
                // skips the three PC_ elements, while an empty string is still looked up.
                if (userFinder.Login != null)
                {
                    user = userDAL.SelectUserByLogin(userFinder);
                    atuCO = xmlDataDocument.CreateElement("PC_Nombre");
                    atuCO.InnerText = user.Name;
                    nodoTabla.AppendChild(atuCO);

                    atuCO = xmlDataDocument.CreateElement("PC_Email");
                    atuCO.InnerText = user.Email;
                    nodoTabla.AppendChild(atuCO);

                    atuCO = xmlDataDocument.CreateElement("PC_Telefono");
                    atuCO.InnerText = user.Telefono;
                    nodoTabla.AppendChild(atuCO);
                }

                XmlNode idCompanyNode = xmlDataDocument.SelectSingleNode("descendant::IdCompania");
                // The same finder is reused with IdEntidad overwritten, now to resolve the company
                // entity for the buyer/seller section.
                entidadFinder.IdEntidad = int.Parse(idCompanyNode.InnerText);
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("EntidadCompradorVendedor");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                userFinder.Login = entidad.LoginContacto;

                // CV_ contact elements follow the same rule: added only when the company entity
                // has a non-null contact login.
                if (userFinder.Login != null)
                {
                    atuCO = xmlDataDocument.CreateElement("CV_Nombre");
                    user = userDAL.SelectUserByLogin(userFinder);
                    atuCO.InnerText = user.Name;
                    nodoTabla.AppendChild(atuCO);

                    atuCO = xmlDataDocument.CreateElement("CV_Email");
                    atuCO.InnerText = user.Email;
                    nodoTabla.AppendChild(atuCO);

                    atuCO = xmlDataDocument.CreateElement("CV_Telefono");
                    atuCO.InnerText = user.Telefono;
                    nodoTabla.AppendChild(atuCO);
                }

                XmlNode idLocationNode = xmlDataDocument.SelectSingleNode("descendant::IdUbicacion");
                // The IdUbicacion value is placed in the finder's IdEntidad field and passed to
                // SelectUbication; the location returned supplies the destination description and
                // the entity id used next.
                ubicacionFinder.IdEntidad = int.Parse(idLocationNode.InnerText);
                atuCO = xmlDataDocument.CreateElement("UbicacionDestino");
                ubicacion = ubicacionDAL.SelectUbication(ubicacionFinder);
                atuCO.InnerText = ubicacion.Descripcion;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("EntidadDestino");

                // The destination entity comes from the location found above, so a null location
                // would throw on this line.
                entidadFinder.IdEntidad = ubicacion.IdEntidad;
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                userFinder.Login = entidad.LoginContacto;

                // UD_ contact elements for the destination entity are added only when it has a
                // non-null contact login.
                if (userFinder.Login != null)
                {
                    atuCO = xmlDataDocument.CreateElement("UD_Nombre");
                    user = userDAL.SelectUserByLogin(userFinder);
                    atuCO.InnerText = user.Name;
                    nodoTabla.AppendChild(atuCO);

                    atuCO = xmlDataDocument.CreateElement("UD_Email");
                    atuCO.InnerText = user.Email;
                    nodoTabla.AppendChild(atuCO);

                    atuCO = xmlDataDocument.CreateElement("UD_Telefono");
                    atuCO.InnerText = user.Telefono;
                    nodoTabla.AppendChild(atuCO);
                }

                // The URG_ elements describe the logged-in user; li.Login is null only if the
                // LoginInfo carried no login.
                userFinder.Login = li.Login;

                if (userFinder.Login != null)
                {
                    atuCO = xmlDataDocument.CreateElement("URG_Nombre");
                    user = userDAL.SelectUserByLogin(userFinder);
                    atuCO.InnerText = user.Name;
                    nodoTabla.AppendChild(atuCO);

                    atuCO = xmlDataDocument.CreateElement("URG_Email");
                    atuCO.InnerText = user.Email;
                    nodoTabla.AppendChild(atuCO);

                    atuCO = xmlDataDocument.CreateElement("URG_Telefono");
                    atuCO.InnerText = user.Telefono;
                    nodoTabla.AppendChild(atuCO);
                }

                // NewDataSet is serialised out and reloaded into a fresh document, so the template
                // sees NewDataSet as the root and none of the original Orden fields outside it.
                XmlNode newData = xmlDataDocument.SelectSingleNode("descendant::NewDataSet");
                XmlDataDocument newxmlDataDocument = new XmlDataDocument();
                newxmlDataDocument.LoadXml(newData.OuterXml);

                return newxmlDataDocument;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //Método que nos completa la plantilla requerida con los demás datos complementarios
        public XmlDataDocument CompleteFillReleaseOrdersXML(XmlDataDocument xmlDataDocument, string message)
        {
            // Enriches a serialised release the same way as orders, with differences: the action
            // element is named Action, and supplier, customer, origin and destination are each
            // resolved from a location id to its entity's business name. None of the contact
            // logins is null-checked, and the release date is added in long form.
            try
            {
                UserFinder userFinder = new UserFinder();
                UserDAL userDAL = new UserDAL();
                User user = new User();
                EntidadFinder entidadFinder = new EntidadFinder();
                EntidadDAL entidadDAL = new EntidadDAL();
                Entidad entidad = new Entidad();
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                Ubicacion ubicacion = new Ubicacion();
                System.Collections.Generic.IList<Ubicacion> listUbication = new System.Collections.Generic.List<Ubicacion>();

                //CREACIÓN DE INFORMACION EN BASE AL CAMBIO DE XML DE ORDENES DE ENTREGA
                XmlNode purchaseOrderNode = xmlDataDocument.SelectSingleNode("descendant::Release");
                // Captured before NewDataSet is appended, so Table receives only the release's own
                // fields.
                string nodos = purchaseOrderNode.InnerXml;

                XmlElement atuCO = xmlDataDocument.CreateElement("NewDataSet");
                purchaseOrderNode.AppendChild(atuCO);
                XmlNode nodoNewDataSet = xmlDataDocument.SelectSingleNode("descendant::NewDataSet");
                atuCO = xmlDataDocument.CreateElement("Table");
                atuCO.InnerXml = nodos;
                nodoNewDataSet.AppendChild(atuCO);
                XmlNode nodoTabla = xmlDataDocument.SelectSingleNode("descendant::Table");

                atuCO = xmlDataDocument.CreateElement("Action");

                atuCO.InnerText = "Message";
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("Message");
                atuCO.InnerText = message;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URLSitio");
                atuCO.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URLSitioEstilo");
                atuCO.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoTabla.AppendChild(atuCO);

                XmlNode idSupplierLocationNode = xmlDataDocument.SelectSingleNode("descendant::IdSupplierLocation");
                // The supplier location id must parse as an int; the finder is then searched by
                // IdUbicacion.
                ubicacionFinder.IdUbicacion = int.Parse(idSupplierLocationNode.InnerText);

                listUbication = ubicacionDAL.Select(ubicacionFinder);
                // Only the first location in the result is used; an empty result throws
                // ArgumentOutOfRangeException, which the catch rewraps.
                entidadFinder.IdEntidad = listUbication[0].IdEntidad;
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("Supplier_");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                XmlNode idCustomerLocationNode = xmlDataDocument.SelectSingleNode("descendant::IdCustomerLocation");
                // The same finder and list are reused for the customer location, overwriting the
                // previous id and result.
                ubicacionFinder.IdUbicacion = int.Parse(idCustomerLocationNode.InnerText);

                listUbication = ubicacionDAL.Select(ubicacionFinder);
                entidadFinder.IdEntidad = listUbication[0].IdEntidad;
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("Customer_");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                XmlNode idOriginLocationNode = xmlDataDocument.SelectSingleNode("descendant::IdOriginLocation");
                // Origin resolves the same way: the first location's entity gives the Origin_
                // business name.
                ubicacionFinder.IdUbicacion = int.Parse(idOriginLocationNode.InnerText);

                listUbication = ubicacionDAL.Select(ubicacionFinder);
                entidadFinder.IdEntidad = listUbication[0].IdEntidad;
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("Origin_");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                XmlNode idDestinationLocationNode = xmlDataDocument.SelectSingleNode("descendant::IdDestinationLocation");
                // Destination follows the same pattern as the three locations above.
                ubicacionFinder.IdUbicacion = int.Parse(idDestinationLocationNode.InnerText);

                listUbication = ubicacionDAL.Select(ubicacionFinder);
                entidadFinder.IdEntidad = listUbication[0].IdEntidad;
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("Destination_");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("User_Name");

                // The current user's name, e-mail and phone are always looked up here, with no
                // null check on the login or the user returned.
                userFinder.Login = li.Login;
                user = userDAL.SelectUserByLogin(userFinder);

                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("User_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("User_Phone");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                XmlNode dateNode = xmlDataDocument.SelectSingleNode("descendant::Date");
                // DateTime.Parse reads the serialised date text with the current culture's rules;
                // XmlSerializer writes DateTime in ISO 8601 form, which Parse accepts.
                DateTime fechaRelease = DateTime.Parse(dateNode.InnerText);

                atuCO = xmlDataDocument.CreateElement("Date_");
                // The format gives the full weekday name, full month name, day without leading
                // zero and four-digit year, with names in the current thread culture.
                atuCO.InnerText = fechaRelease.ToString("dddd, MMMM d, yyyy");

                nodoTabla.AppendChild(atuCO);

                XmlNode newData = xmlDataDocument.SelectSingleNode("descendant::NewDataSet");
                XmlDataDocument newxmlDataDocument = new XmlDataDocument();
                // Reloading the OuterXml of NewDataSet strips the Release wrapper and its original
                // fields from what the template receives.
                newxmlDataDocument.LoadXml(newData.OuterXml);

                return newxmlDataDocument;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //Método que nos completa la plantilla requerida con los demás datos complementarios
        public XmlDataDocument CompleteFillPurchaseInvoicesXML(XmlDataDocument xmlDataDocument, string message)
        {
            // Enriches a serialised invoice like the order version, but every contact lookup runs
            // without a null check on the login. It also resolves a destination entity from
            // IdEntidadDestino and a destination location from IdUbicacion, and adds the invoice
            // date in long form.
            try
            {
                UserFinder userFinder = new UserFinder();
                UserDAL userDAL = new UserDAL();
                User user = new User();
                EntidadFinder entidadFinder = new EntidadFinder();
                EntidadDAL entidadDAL = new EntidadDAL();
                Entidad entidad = new Entidad();
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                Ubicacion ubicacion = new Ubicacion();
                
                //CREACIÓN DE INFORMACION EN BASE AL CAMBIO DE XML DE FACTURAS
                XmlNode purchaseOrderNode = xmlDataDocument.SelectSingleNode("descendant::Factura");
                // Captured before NewDataSet is appended so the Table copy contains only invoice
                // fields.
                string nodos = purchaseOrderNode.InnerXml;

                XmlElement atuCO = xmlDataDocument.CreateElement("NewDataSet");
                purchaseOrderNode.AppendChild(atuCO);
                XmlNode nodoNewDataSet = xmlDataDocument.SelectSingleNode("descendant::NewDataSet");
                atuCO = xmlDataDocument.CreateElement("Table");
                atuCO.InnerXml = nodos;
                nodoNewDataSet.AppendChild(atuCO);

                XmlNode nodoTabla = xmlDataDocument.SelectSingleNode("descendant::Table");
                atuCO = xmlDataDocument.CreateElement("AccionRealizada");

                atuCO.InnerText = "Message";
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("Message");
                atuCO.InnerText = message;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URLSitio");
                atuCO.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URLSitioEstilo");
                atuCO.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoTabla.AppendChild(atuCO);
                
                XmlNode idSupplierNode = xmlDataDocument.SelectSingleNode("descendant::IdProveedor");
                // The supplier comes from IdProveedor; a missing or non-numeric node ends in the
                // catch.
                entidadFinder.IdEntidad = int.Parse(idSupplierNode.InnerText);
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("ProveedorCliente_");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);
                
                userFinder.Login = entidad.LoginContacto;
                // The supplier's contact user is loaded directly; a user not found would make the
                // next property access throw.
                user = userDAL.SelectUserByLogin(userFinder);

                atuCO = xmlDataDocument.CreateElement("PC_Nombre");
                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("PC_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("PC_Telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);
                
                XmlNode idCompanyNode = xmlDataDocument.SelectSingleNode("descendant::IdCompania");
                // The company entity and then its contact supply the CV_ buyer/seller elements.
                entidadFinder.IdEntidad = int.Parse(idCompanyNode.InnerText);
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("EntidadCompradorVendedor");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                userFinder.Login = entidad.LoginContacto;
                user = userDAL.SelectUserByLogin(userFinder);

                atuCO = xmlDataDocument.CreateElement("CV_Nombre");
                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("CV_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("CV_Telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                XmlNode idEntidadDestinoNode = xmlDataDocument.SelectSingleNode("descendant::IdEntidadDestino");
                // IdEntidadDestino names the destination entity directly, unlike the order
                // version, which derives it from the location.
                entidadFinder.IdEntidad = int.Parse(idEntidadDestinoNode.InnerText);
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("EntidadDestino");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                XmlNode idLocationNode = xmlDataDocument.SelectSingleNode("descendant::IdUbicacion");
                // The location is looked up by its own id field here and supplies only the
                // UbicacionDestino description.
                ubicacionFinder.IdUbicacion = int.Parse(idLocationNode.InnerText);
                ubicacion = ubicacionDAL.SelectUbication(ubicacionFinder);

                atuCO = xmlDataDocument.CreateElement("UbicacionDestino");
                atuCO.InnerText = ubicacion.Descripcion;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UD_Nombre");

                // entidad still holds the destination entity from IdEntidadDestino, so the UD_
                // contact is that entity's contact, not one derived from the location.
                userFinder.Login = entidad.LoginContacto;
                user = userDAL.SelectUserByLogin(userFinder);

                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UD_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UD_Telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URG_Nombre");

                // URG_ elements again describe the logged-in user.
                userFinder.Login = li.Login;
                user = userDAL.SelectUserByLogin(userFinder);

                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URG_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URG_Telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                XmlNode idFechaFacturaNode = xmlDataDocument.SelectSingleNode("descendant::FechaFactura");
                // FechaFactura is parsed and then rendered in the same long date format as the
                // release date.
                DateTime fecha = DateTime.Parse(idFechaFacturaNode.InnerText);

                atuCO = xmlDataDocument.CreateElement("FechaFactura_");
                atuCO.InnerText = fecha.ToString("dddd, MMMM d, yyyy");

                nodoTabla.AppendChild(atuCO);

                XmlNode newData = xmlDataDocument.SelectSingleNode("descendant::NewDataSet");
                XmlDataDocument newxmlDataDocument = new XmlDataDocument();
                newxmlDataDocument.LoadXml(newData.OuterXml);

                return newxmlDataDocument;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        //Método que nos completa la plantilla requerida con los demás datos complementarios
        public XmlDataDocument CompleteFillTransportDocumentsXML(XmlDataDocument xmlDataDocument, string message)
        {
            // Enriches a serialised transport document: departure date and time, waybill labels
            // from the transport type catalog, packing-list weights and package count, shipper,
            // receiver, carrier, transporter and destination with contacts, equipment, the current
            // user and the ETA. Several lookups are driven by the first waybill number (Guia1)
            // rather than by ids inside the document.
            try
            {
                UserFinder userFinder = new UserFinder();
                UserDAL userDAL = new UserDAL();
                User user = new User();
                EntidadFinder entidadFinder = new EntidadFinder();
                EntidadDAL entidadDAL = new EntidadDAL();
                Entidad entidad = new Entidad();
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                Ubicacion ubicacion = new Ubicacion();
                PackingListFinder finderPacking = new PackingListFinder();
                PackingList packing = new PackingList();
                PackingListDAL daoPacking = new PackingListDAL();
                BLPackageFinder finderBLPackage = new BLPackageFinder();
                BLPackage BLPackage = new BLPackage();
                BLPackageDAL daoBLPackage = new BLPackageDAL();
                DocumentoTransporteFinder finderDocumentoTransporte = new DocumentoTransporteFinder();
                DocumentoTransporteDAL daoDocumentoTransporte = new DocumentoTransporteDAL();
                DocumentoTransporte transportDocument = new DocumentoTransporte();
                CatalogoFinder finderCatalogo = new CatalogoFinder();
                CatalogoDAL daoCatalogo = new CatalogoDAL();
                Catalogo catalog = new Catalogo();
                DetallePackingListFinder finderDetallePackingList = new DetallePackingListFinder();
                DetallePackingList detallePackingList = new DetallePackingList();
                DetallePackingListDAL daoDetallePackingList = new DetallePackingListDAL();
                decimal sumGrossWeightXQuantity = 0;
                decimal sumUnitWeightXQuantityWithoutPackaging = 0;
                decimal grossWeight = 0;
                decimal sumNetWeightXQuantity = 0;
                decimal netWeight = 0;

                //CREACIÓN DE INFORMACION EN BASE AL CAMBIO DE XML DE DOCUMENTO DE TRANSPORTE
                XmlNode purchaseOrderNode = xmlDataDocument.SelectSingleNode("descendant::DocumentoTransporte");
                // Captured before NewDataSet is appended so Table holds only the transport
                // document's own fields.
                string nodos = purchaseOrderNode.InnerXml;

                XmlElement atuCO = xmlDataDocument.CreateElement("NewDataSet");
                purchaseOrderNode.AppendChild(atuCO);
                XmlNode nodoNewDataSet = xmlDataDocument.SelectSingleNode("descendant::NewDataSet");
                atuCO = xmlDataDocument.CreateElement("Table");
                atuCO.InnerXml = nodos;
                nodoNewDataSet.AppendChild(atuCO);

                XmlNode nodoTabla = xmlDataDocument.SelectSingleNode("descendant::Table");
                atuCO = xmlDataDocument.CreateElement("AccionRealizada");

                atuCO.InnerText = "Message";
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("Message");
                atuCO.InnerText = message;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URLSitio");
                atuCO.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URLSitioEstilo");
                atuCO.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoTabla.AppendChild(atuCO);

                XmlNode idFechaSalidaNode = xmlDataDocument.SelectSingleNode("descendant::FechaSalida");
                // FechaSalida yields two elements: the long date and a 24-hour HH:mm time, e.g.
                // 14:05.
                DateTime fecha = DateTime.Parse(idFechaSalidaNode.InnerText);

                atuCO = xmlDataDocument.CreateElement("FechaSalida_");
                atuCO.InnerText = fecha.ToString("dddd, MMMM d, yyyy");
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("HoraSalida");
                atuCO.InnerText = fecha.ToString("HH:mm");
                nodoTabla.AppendChild(atuCO);
                
                XmlNode Guia1Node = xmlDataDocument.SelectSingleNode("descendant::Guia1");
                // The document is looked up again by waybill number alone, with no company id set
                // on this finder.
                finderDocumentoTransporte.NumeroGuia = Guia1Node.InnerText;

                transportDocument = daoDocumentoTransporte.SelectTransportDocument(finderDocumentoTransporte);

                //Datos de la página Catálogo AWB, HAWB, BL, MBL
                atuCO = xmlDataDocument.CreateElement("NombreGuia1");

                // The transport type id selects a catalog entry whose StringVar2, StringVar3 and
                // StringVar4 become the three waybill labels.
                finderCatalogo.IdCatalogo = transportDocument.IdTipoTransporte;
                catalog = daoCatalogo.SelectObjectCatalogo(finderCatalogo);

                atuCO.InnerText = catalog.StringVar2;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("NombreGuia2");
                atuCO.InnerText = catalog.StringVar3;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("NombreGuia3");
                atuCO.InnerText = catalog.StringVar4;
                nodoTabla.AppendChild(atuCO);

                //Datos de la página PackingList: Cantidad de Empaques, Peso Bruto, Peso Neto
                finderPacking.IdTransportDocument = transportDocument.IdDocumentoTransporte;
                // The packing list is found by the transport document's id; its IdPackingList
                // drives the weight and quantity sums below.
                packing = daoPacking.SelectObjectPackingList(finderPacking);

                finderBLPackage.IdPackingList = packing.IdPackingList;
                BLPackage = daoBLPackage.SelectSUMGrossWeightQXQuantity(finderBLPackage);
                sumGrossWeightXQuantity = BLPackage.SUMGrossWeightXQuantity;

                finderDetallePackingList.IdPackingList = packing.IdPackingList;
                detallePackingList = daoDetallePackingList.SelectSUMUnitWeightXQuantityWithoutPackaging(finderDetallePackingList);
                sumUnitWeightXQuantityWithoutPackaging = detallePackingList.SUMUnitWeightXQuantityWithoutPackaging;

                // Gross weight is the package sum of gross weight times quantity plus the
                // detail-line sum of unit weight times quantity without packaging, e.g. 120.5 + 30
                // = 150.5.
                grossWeight = sumGrossWeightXQuantity + sumUnitWeightXQuantityWithoutPackaging;
                atuCO = xmlDataDocument.CreateElement("PesoBruto");
                // decimal.ToString uses the current culture, so the separator in the rendered
                // weight follows the thread culture.
                atuCO.InnerText = grossWeight.ToString();
                nodoTabla.AppendChild(atuCO);

                BLPackage = daoBLPackage.SelectSUMNetWeightXQuantity(finderBLPackage);
                sumNetWeightXQuantity = BLPackage.SUMNetWeightXQuantity;
                // PesoNeto is written from the detail-line sum without packaging, the same value
                // added into the gross weight; with 30 there, PesoNeto is 30.
                netWeight = sumUnitWeightXQuantityWithoutPackaging;

                atuCO = xmlDataDocument.CreateElement("PesoNeto");
                atuCO.InnerText = netWeight.ToString();
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("Empaques");

                // Empaques is the summed package quantity for the same packing list.
                BLPackage = daoBLPackage.SelectSUMQuantity(finderBLPackage);

                atuCO.InnerText = BLPackage.SUMQuantity.ToString();
                nodoTabla.AppendChild(atuCO);

                // A fresh finder carrying only the document id is used for the entity/location
                // queries, and is reused for the receiver query below.
                finderDocumentoTransporte = new DocumentoTransporteFinder();
                finderDocumentoTransporte.IdDocumentoTransporte = transportDocument.IdDocumentoTransporte;
                transportDocument = daoDocumentoTransporte.SelectEntityAndLocationByTransportDocument(finderDocumentoTransporte);

                atuCO = xmlDataDocument.CreateElement("Embarcador");
                // The shipper entity id comes from the entity-and-location query, and its business
                // name becomes Embarcador.
                entidadFinder.IdEntidad = transportDocument.IdEmbarcador;
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UbicacionEmbarcador");
                // ToString is called on the shipper location value, so a null value throws here
                // and ends in the catch.
                atuCO.InnerText = transportDocument.UbicacionEmbarcador.ToString();
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("E_nombre");
                // The shipper's contact is loaded with no null check on the login; E_ elements
                // take its name, e-mail and phone.
                userFinder.Login = entidad.LoginContacto;
                user = userDAL.SelectUserByLogin(userFinder);
                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("E_mail");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("E_telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                // A second query on the same finder supplies the receiver id and receiver
                // location.
                transportDocument = daoDocumentoTransporte.SelectEntityAndLocationByTransportDocumentReceptores(finderDocumentoTransporte);

                atuCO = xmlDataDocument.CreateElement("Receptor");
                entidadFinder.IdEntidad = transportDocument.IdReceptor;
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UbicacionReceptor");
                atuCO.InnerText = transportDocument.UbicacionReceptor.ToString();
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("R_Nombre");
                // R_ elements come from the receiver entity's contact user.
                userFinder.Login = entidad.LoginContacto;
                user = userDAL.SelectUserByLogin(userFinder);
                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("R_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("R_Telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                XmlNode IdCarrierNode = xmlDataDocument.SelectSingleNode("descendant::IdCarrier");
                // IdCarrier selects a catalog entry; its Name becomes Carrier_ and its StringVar3
                // becomes IATACarrier. The catalog finder from the waybill labels is reused.
                finderCatalogo.IdCatalogo = int.Parse(IdCarrierNode.InnerText);
                catalog = daoCatalogo.SelectObjectCatalogo(finderCatalogo);

                atuCO = xmlDataDocument.CreateElement("Carrier_");
                atuCO.InnerText = catalog.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("IATACarrier");
                atuCO.InnerText = catalog.StringVar3;
                nodoTabla.AppendChild(atuCO);

                XmlNode IdTransportistaNode = xmlDataDocument.SelectSingleNode("descendant::IdTransportista");
                // IdTransportista is read once and used twice: here for the transporter's business
                // name and contact, below for SelectTransportistas.
                entidadFinder.IdEntidad = int.Parse(IdTransportistaNode.InnerText);
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);

                atuCO = xmlDataDocument.CreateElement("Transportista");
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("T_Nombre");
                userFinder.Login = entidad.LoginContacto;
                user = userDAL.SelectUserByLogin(userFinder);
                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("T_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("T_Telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("EntidadTransportista");

                entidadFinder.IdEntidad = int.Parse(IdTransportistaNode.InnerText);
                entidad = entidadDAL.SelectTransportistas(entidadFinder);

                // EntidadTransportista takes TransportistaRazonSocial from the
                // SelectTransportistas result, a separate query from the Transportista name above.
                atuCO.InnerText = entidad.TransportistaRazonSocial;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("EntidadDestino");
                // The detail finder still carries the IdPackingList set for the weight sum, so the
                // destination location comes from that packing list's details.
                detallePackingList = daoDetallePackingList.SelectIdUbicacion(finderDetallePackingList);
                ubicacionFinder.IdUbicacion = detallePackingList.IdUbicacion;
                ubicacion = ubicacionDAL.SelectUbication(ubicacionFinder);
                // The location's entity gives EntidadDestino, and the location's description gives
                // UbicacionDestino.
                entidadFinder.IdEntidad = ubicacion.IdEntidad;
                entidad = entidadDAL.SelectentityObjectById(entidadFinder);
                atuCO.InnerText = entidad.RazonSocial;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UbicacionDestino");
                atuCO.InnerText = ubicacion.Descripcion;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UD_Nombre");
                // UD_ contact elements are taken from the destination entity's contact user.
                userFinder.Login = entidad.LoginContacto;
                user = userDAL.SelectUserByLogin(userFinder);
                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UD_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("UD_Telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                // Fresh finders are made so no earlier filter values carry into the equipment
                // query.
                finderPacking = new PackingListFinder();
                finderDocumentoTransporte = new DocumentoTransporteFinder();

                finderDocumentoTransporte.NumeroGuia = Guia1Node.InnerText;
                // The transport document is reloaded by Guia1 once more to get its id for the
                // equipment lookup.
                transportDocument = daoDocumentoTransporte.SelectTransportDocument(finderDocumentoTransporte);

                finderPacking.IdTransportDocument = transportDocument.IdDocumentoTransporte;
                // The equipment query result supplies the number and name written to NumeroEquipo
                // and Equipo.
                packing = daoPacking.SelectEquipmentByTransportDocument(finderPacking);

                atuCO = xmlDataDocument.CreateElement("NumeroEquipo");
                atuCO.InnerText = packing.EquipmentNumber;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("Equipo");
                atuCO.InnerText = packing.EquipmentName;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URG_Nombre");

                // URG_ elements describe the logged-in user, as in the other document types.
                userFinder.Login = li.Login;
                user = userDAL.SelectUserByLogin(userFinder);

                atuCO.InnerText = user.Name;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URG_Email");
                atuCO.InnerText = user.Email;
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("URG_Telefono");
                atuCO.InnerText = user.Telefono;
                nodoTabla.AppendChild(atuCO);

                XmlNode FechaETANode = xmlDataDocument.SelectSingleNode("descendant::FechaETA");
                // FechaETA yields the long-form arrival date and an HH:mm time, parsed like
                // FechaSalida.
                System.DateTime dateMovement = System.DateTime.Parse(FechaETANode.InnerText);

                atuCO = xmlDataDocument.CreateElement("FechaETA_");
                atuCO.InnerText = dateMovement.ToString("dddd, MMMM d, yyyy");
                nodoTabla.AppendChild(atuCO);

                atuCO = xmlDataDocument.CreateElement("HoraETA");
                atuCO.InnerText = dateMovement.ToString("HH:mm");
                nodoTabla.AppendChild(atuCO);

                XmlNode newData = xmlDataDocument.SelectSingleNode("descendant::NewDataSet");
                XmlDataDocument newxmlDataDocument = new XmlDataDocument();
                // As in the other CompleteFill methods, only NewDataSet is reloaded into a new
                // document, and that is what the template transforms.
                newxmlDataDocument.LoadXml(newData.OuterXml);

                return newxmlDataDocument;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #endregion
    }
}
