/*
 * Loads, checks and distributes data about sales invoices and sales orders: service-detail item
 * numbers, orders and order lines not yet invoiced, customer models, insurance costs per invoice,
 * and e-mail notifications. Each read method creates a DAL object, points it at the shared mapper
 * and usually wraps the DAL call in a BeginTransaction/CommitTransaction pair, rolling back and
 * rethrowing on failure. Notifications flow from SendNotification through SendNotificaction, which
 * loads the LocRM resource manager, to EnviarNotificacion. That method collects recipients from
 * the notification configuration, builds one XML document and sends one mail per notification
 * language through EnviarMail or EnviarMailOrden. The company, culture and login come from the
 * shared idCompany, culture and li state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Xml;

using MELTEMEX.SupplyTrack;

using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Resources;

using SupplyTrack.Tools;
using System.Configuration;
using System.Data;
using CrystalDecisions.Shared;
using System.Reflection;

using System.Web;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL : GenericBLL<FacturaVenta, FacturaVentaDAL, int, FacturaFinder>
    {

        /// <summary>
        /// Chooses the item number for a service detail of an invoice. It reads every existing
        /// service detail of the invoice, keeps the largest Item seen, and checks whether
        /// idInvoiceServiceDetail already belongs to the list. A detail already in the list keeps
        /// the item it was given. Otherwise a positive item is used as given, and a zero or
        /// negative item becomes the largest existing item plus 10. Example: existing items 10 and
        /// 20, a new detail with item 0 gets 30; with no existing details it gets 10.
        /// </summary>
        private Int32 CalculateItem(int idInvoice, Int32 item, int idInvoiceServiceDetail)
        {
            Int32 itemAux = 0;
            Int32 idStatus = 0;

            // The DAL is given the class's mapper so the select runs inside the transaction opened
            // on that same mapper.
            InvoiceServiceDetailDAL invoiceServiceDetailDAL = new InvoiceServiceDetailDAL();
            invoiceServiceDetailDAL.Map = mapper;
            InvoiceServiceDetailFinder serviceDetailFinder = new InvoiceServiceDetailFinder();
            serviceDetailFinder.IdInvoice = idInvoice;
            serviceDetailFinder.Culture = this.culture;
            IList<InvoiceServiceDetail> serviceDetail = null;
            try
            {
                mapper.BeginTransaction();
                serviceDetail = invoiceServiceDetailDAL.Select(serviceDetailFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // The transaction is rolled back before the DAL error is rethrown, and only the
                // original message text is kept in the new exception.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:invoiceServiceDetailDAL; Method:Select;\n" + ex.Message);
            }

            if (serviceDetail != null && serviceDetail.Count > 0)
            {
                foreach (var item1 in serviceDetail)
                {
                    // itemAux ends the loop holding the highest Item among the existing details,
                    // which is the base for the next number.
                    if (itemAux < item1.Item)
                        itemAux = item1.Item;

                    if (item == item1.Item && idInvoiceServiceDetail != item1.IdInvoiceServiceDetail)
                        idStatus = 0;

                    // Status 2 means the detail being numbered is already stored, so its current
                    // item is kept.
                    if (idInvoiceServiceDetail == item1.IdInvoiceServiceDetail)
                        idStatus = 2;
                }
            }
            switch (idStatus)
            {
                case 0:
                    // Example: items 10, 20 and 40 exist; item 0 yields 50, while item 25 is
                    // returned unchanged as 25.
                    itemAux = item <= 0 ? (itemAux + 10) : item;
                    break;
                case 1:
                    itemAux = 0;
                    break;
                case 2:
                    // Status 2 returns the passed item even when it is zero or negative.
                    itemAux = item;
                    break;
            }
            return itemAux;
        }

        /// <summary>
        /// Sends the notification for the sales invoice module, always using module code "FV".
        /// </summary>
        public bool SendNotification(int idInvoice, string strPlantilla, string[] arrArchivos, string[] strReporte, string action)
        {
            return this.SendNotificaction("FV", action, idInvoice, strPlantilla, arrArchivos, strReporte);
        }

        private bool SendNotificaction(string strModulo, string strAction, int idInvoice, string strPlantilla, string[] arrArchivos, string[] strReporte)
        {
            // An empty template ends the call with false before any configuration or database work
            // is done.
            if (strPlantilla != string.Empty)
            {
                // LocRM is loaded here because EnviarMailOrden uses it to translate the order
                // type, so that method relies on this call having run first.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                return EnviarNotificacion(strModulo, strAction, idInvoice, strPlantilla, arrArchivos, strReporte);
            }
            else
                return false;
        }

        /// <summary>
        /// Builds and sends the notification e-mails for one invoice (or order when modulo is "OV")
        /// and one action. It returns false when no configuration rows exist or no recipient
        /// address is collected. It returns true after mail was sent and the notification log was
        /// written. Any exception inside, including the early failures, is replaced by a
        /// SupplyTrackValidationException with code 1BLL0039, so the original error is not passed
        /// on.
        /// </summary>
        public bool EnviarNotificacion(string modulo, string accion, int idFactura, string strPlantilla, string[] arrArchivos, string[] strReporte)
        {
            try
            {
                string cadenaConexion = ApplicationSettings.ConnectionString;
                // Only the first table of the configuration result is used; each of its rows names
                // one actor to notify and whether the entry is custom.
                DataTable dtConfigNoti = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(cadenaConexion, modulo, accion, idCompany).Tables[0];
                if (dtConfigNoti.Rows.Count == 0)
                    return false;

                DataSet ds = new DataSet();

                // "OV" loads order data; every other module code, including "FV", loads invoice
                // data.
                if (modulo == "OV")
                    ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionOrdenes(cadenaConexion, idFactura, login, culture);
                else
                    ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionFacturas(cadenaConexion, idFactura, login, culture);

                // The sender address comes from the URG_Email column of the first data row; an
                // empty result table makes this line throw, which ends in the 1BLL0039 exception.
                DataRow dr = ds.Tables[0].Rows[0];

                string fromEmail = dr["URG_Email"].ToString();
                DataTable dtUsuarios = new DataTable();
                dtUsuarios.Columns.Add(new DataColumn("Login", typeof(string)));
                dtUsuarios.Columns.Add(new DataColumn("Email", typeof(string)));
                dtUsuarios.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(string)));
                // Making Email the primary key lets Rows.Contains detect an address already added,
                // so each address appears once even when several actors or data rows share it.
                dtUsuarios.PrimaryKey = new DataColumn[] { dtUsuarios.Columns["Email"] };

                DataRow drUsuarios;

                // Set when any configuration row has actor "SCL"; it is passed on to the mail
                // methods as their confirmacionLectura argument.
                bool seCreoConParametro = false;
                // Every data row is combined with every configuration row, so recipients from all
                // rows are collected even though later only the first row is kept for the message
                // body.
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                {
                    dr = ds.Tables[0].Rows[j];
                    foreach (DataRow drNoti in dtConfigNoti.Rows)
                    {
                        // For non-custom entries the actor code selects which column prefix of the
                        // data row supplies login, address and language; codes not listed in the
                        // switch add no one.
                        if (!bool.Parse(drNoti["Personalizada"].ToString()))
                        {
                            switch (drNoti["Actor"].ToString())
                            {
                                case "P":
                                case "CL":
                                    // Actors "P" and "CL" both use the PC_ columns, and the person
                                    // is added only when the address is not empty and the
                                    // PC_Activo value equals "True".
                                    if (dr["PC_Email"].ToString() != string.Empty && dr["PC_Activo"].ToString() == bool.TrueString)
                                    {
                                        if (!dtUsuarios.Rows.Contains(dr["PC_Email"].ToString()))
                                        {
                                            drUsuarios = dtUsuarios.NewRow();
                                            drUsuarios["Login"] = dr["PC_Login"];
                                            drUsuarios["Email"] = dr["PC_Email"];
                                            drUsuarios["IdiomaNotificacion"] = dr["PC_IdiomaNotificacion"];
                                            dtUsuarios.Rows.Add(drUsuarios);
                                        }
                                    }
                                    break;
                                case "C":
                                case "V":
                                    // Actors "C" and "V" use the CV_ columns with the same
                                    // non-empty and active checks.
                                    if (dr["CV_Email"].ToString() != string.Empty && dr["CV_Activo"].ToString() == bool.TrueString)
                                    {
                                        if (!dtUsuarios.Rows.Contains(dr["CV_Email"].ToString()))
                                        {
                                            drUsuarios = dtUsuarios.NewRow();
                                            drUsuarios["Login"] = dr["CV_Login"];
                                            drUsuarios["Email"] = dr["CV_Email"];
                                            drUsuarios["IdiomaNotificacion"] = dr["CV_IdiomaNotificacion"];
                                            dtUsuarios.Rows.Add(drUsuarios);
                                        }
                                    }
                                    break;
                                case "UD":
                                    // Actor "UD" uses the UD_ columns, also requiring a non-empty
                                    // address and an active flag.
                                    if (dr["UD_Email"].ToString() != string.Empty && dr["UD_Activo"].ToString() == bool.TrueString)
                                    {
                                        if (!dtUsuarios.Rows.Contains(dr["UD_Email"].ToString()))
                                        {
                                            drUsuarios = dtUsuarios.NewRow();
                                            drUsuarios["Login"] = dr["UD_Login"];
                                            drUsuarios["Email"] = dr["UD_Email"];
                                            drUsuarios["IdiomaNotificacion"] = dr["UD_IdiomaNotificacion"];
                                            dtUsuarios.Rows.Add(drUsuarios);
                                        }
                                    }
                                    break;
                                case "AUD":
                                    // Actor "AUD" queries the administrators of the location whose
                                    // id is in IdUbicacionDestino and adds each one with a
                                    // non-empty address not yet listed; a non-numeric id makes
                                    // int.Parse throw.
                                    DataTable dtA = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarAdministradores(cadenaConexion, int.Parse(dr["IdUbicacionDestino"].ToString())).Tables[0];
                                    foreach (DataRow drA in dtA.Rows)
                                    {
                                        if (drA["Email"].ToString() != string.Empty && !dtUsuarios.Rows.Contains(drA["Email"].ToString()))
                                        {
                                            drUsuarios = dtUsuarios.NewRow();
                                            drUsuarios["Login"] = drA["Login"];
                                            drUsuarios["Email"] = drA["Email"];
                                            drUsuarios["IdiomaNotificacion"] = drA["IdiomaNotificacion"];
                                            dtUsuarios.Rows.Add(drUsuarios);
                                        }
                                    }
                                    break;
                                case "COM":
                                    // "COM", "URG" and "TR" recipients are added with only an
                                    // empty-address and duplicate check, without an active flag.
                                    if (dr["COM_Email"].ToString() != string.Empty)
                                    {
                                        if (!dtUsuarios.Rows.Contains(dr["COM_Email"].ToString()))
                                        {
                                            drUsuarios = dtUsuarios.NewRow();
                                            drUsuarios["Login"] = dr["COM_Login"];
                                            drUsuarios["Email"] = dr["COM_Email"];
                                            drUsuarios["IdiomaNotificacion"] = dr["COM_IdiomaNotificacion"];
                                            dtUsuarios.Rows.Add(drUsuarios);
                                        }
                                    }
                                    break;
                                case "URG":
                                    if (dr["URG_Email"].ToString() != string.Empty)
                                    {
                                        if (!dtUsuarios.Rows.Contains(dr["URG_Email"].ToString()))
                                        {
                                            drUsuarios = dtUsuarios.NewRow();
                                            drUsuarios["Login"] = dr["URG_Login"];
                                            drUsuarios["Email"] = dr["URG_Email"];
                                            drUsuarios["IdiomaNotificacion"] = dr["URG_IdiomaNotificacion"];
                                            dtUsuarios.Rows.Add(drUsuarios);
                                        }
                                    }
                                    break;
                                case "SCL":
                                    // "SCL" adds no recipient; it only turns on the flag passed to
                                    // the mail methods.
                                    seCreoConParametro = true;
                                    break;
                                case "TR":
                                    if (dr["TR_Email"].ToString() != string.Empty)
                                    {
                                        if (!dtUsuarios.Rows.Contains(dr["TR_Email"].ToString()))
                                        {
                                            drUsuarios = dtUsuarios.NewRow();
                                            drUsuarios["Login"] = dr["TR_Login"];
                                            drUsuarios["Email"] = dr["TR_Email"];
                                            drUsuarios["IdiomaNotificacion"] = dr["TR_IdiomaNotificacion"];
                                            dtUsuarios.Rows.Add(drUsuarios);
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // For custom entries the Actor column holds the e-mail address itself,
                            // so the row is added with an empty login and the language stored in
                            // the configuration row.
                            if (drNoti["Actor"].ToString() != string.Empty && !dtUsuarios.Rows.Contains(drNoti["Actor"].ToString()))
                            {
                                drUsuarios = dtUsuarios.NewRow();
                                drUsuarios["Login"] = string.Empty;
                                drUsuarios["Email"] = drNoti["Actor"].ToString();
                                drUsuarios["IdiomaNotificacion"] = drNoti["IdiomaNotificacion"].ToString();
                                dtUsuarios.Rows.Add(drUsuarios);
                            }
                        }
                    }
                }

                //se limpian las columnas que se usan del transportista y se demás registros que se insertaron de menos.
                ds.Tables[0].Columns.Remove("TR_Login");
                ds.Tables[0].Columns.Remove("TR_Nombre");
                ds.Tables[0].Columns.Remove("TR_Telefono");
                ds.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                ds.Tables[0].Columns.Remove("TR_Email");

                // Every row after the first is deleted, so the XML built below describes a single
                // record; AcceptChanges then removes the rows marked as deleted.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >= 1)
                {
                    for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ds.Tables[0].Rows[i].Delete();
                    }
                }

                ds.AcceptChanges();

                ds.EnforceConstraints = false;
                // The XML view is built after the transport columns and extra rows are gone, so
                // "//Table" finds the element of the one remaining row of the first table.
                XmlDataDocument xmlDoc = new XmlDataDocument(ds);
                XmlNode xRoot = xmlDoc.SelectSingleNode("//Table");

                System.Xml.XmlElement xelement;
                // URLSitio and URLSitioEstilo are both filled from the same DirSitio setting and
                // added as children of that row element for the template.
                xelement = xmlDoc.CreateElement("URLSitio");
                xelement.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                xRoot.AppendChild(xelement);

                xelement = xmlDoc.CreateElement("URLSitioEstilo");
                xelement.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                xRoot.AppendChild(xelement);

                // The action code is added as AccionRealizada so the template can show which
                // action triggered the mail.
                xelement = xmlDoc.CreateElement("AccionRealizada");
                xelement.InnerText = accion;
                xRoot.AppendChild(xelement);

                DataView dv = dtUsuarios.DefaultView;
                // Sorting by language puts all recipients of one language next to each other,
                // which the batching loop below depends on.
                dv.Sort = "IdiomaNotificacion"; //Ordena por IdiomaNotificacion.

                //Mensaje
                string asunto = string.Empty;

                // The subject language follows the session culture in li, not each recipient's
                // language; "FV" gets the invoice subject and every other module gets the order
                // subject.
                if (modulo == "FV")
                {
                    asunto = li.Culture.StartsWith("es") ? "Notificacion de Factura de Venta" : "Sales Invoice Notification";
                }

                else
                {
                    asunto = li.Culture.StartsWith("es") ? "Notificacion de Orden de Venta" : "Sales Order Notification";
                }


                string correos = string.Empty;
                string resultado = string.Empty;

                string idiomaNotificacion = string.Empty;
                // Addresses are grouped into comma-separated batches, one per language. Example
                // with sorted rows en:a, es:b, es:c: the first row differs from the starting empty
                // language, so nothing is sent and the batch becomes "a,". Row b changes the
                // language, so "a," is sent in "en" and the batch restarts as "b,". Row c joins it
                // as "b,c,". The last batch is sent after the loop.
                foreach (DataRowView dtRow in dv)
                {
                    if (dtRow["IdiomaNotificacion"].ToString() == idiomaNotificacion)
                    {
                        correos += dtRow["Email"].ToString() + ",";
                    }
                    else
                    {
                        // A language change sends the batch gathered so far with the previous
                        // language before starting the next one; batches sent here keep their
                        // trailing comma.
                        if (correos != string.Empty)
                        {
                            // Only "FV" and "OV" send mail; resultado keeps the result of the most
                            // recent send only.
                            if (modulo == "FV")
                                resultado = EnviarMail(idFactura, fromEmail, correos, asunto, xmlDoc, strPlantilla, idiomaNotificacion, seCreoConParametro, arrArchivos, strReporte);

                            if (modulo == "OV")
                                resultado = EnviarMailOrden(idFactura, fromEmail, correos, asunto, xmlDoc, strPlantilla, idiomaNotificacion, seCreoConParametro, arrArchivos, strReporte);
                            correos = string.Empty;
                        }
                        idiomaNotificacion = dtRow["IdiomaNotificacion"].ToString();
                        correos += dtRow["Email"].ToString() + ",";
                    }
                }

                // Only the final batch has its trailing comma removed before sending.
                if (correos.EndsWith(","))
                    correos = correos.Remove(correos.Length - 1, 1);

                //Envia porque es el ultimo correo
                if (correos != string.Empty)
                {
                    // The last language batch is sent here; when no address at all was collected
                    // the method returns false without writing to the notification log.
                    if (modulo == "FV")
                        resultado = EnviarMail(idFactura, fromEmail, correos, asunto, xmlDoc, strPlantilla, idiomaNotificacion, seCreoConParametro, arrArchivos, strReporte);

                    if (modulo == "OV")
                        resultado = EnviarMailOrden(idFactura, fromEmail, correos, asunto, xmlDoc, strPlantilla, idiomaNotificacion, seCreoConParametro, arrArchivos, strReporte);
                    correos = string.Empty;
                }
                else
                    return false;

                //Se aplica Bitacora de notificaciones
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(cadenaConexion, modulo, idFactura, login, fromEmail, asunto, resultado, dtUsuarios);

                // The log entry receives the module, document id, sender, subject, the result of
                // the last send and the full recipient table.
                return true;
            }
            catch
            {
                // The bare catch swaps every error, including database and mail errors, for the
                // same validation code.
                throw new SupplyTrackValidationException("1BLL0039");
            }
        }

        /// <summary>
        /// Sends one invoice notification batch in one language. It loads the printable invoice
        /// data in that language, exports the report to PDF at the path in archivosAdjuntos[0],
        /// formats the date for the language, prefixes the subject and sends the mail. The PDF file
        /// is then deleted, so each batch creates its own file at the same path.
        /// </summary>
        private string EnviarMail(int idFactura, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos, string[] strReporte)
        {
            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idFactura, idiomaNotificacion, true);
            // Report index 0 is used for "es" and index 1 for every other language, so strReporte
            // needs both entries and archivosAdjuntos needs at least one.
            MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[idiomaNotificacion == "es" ? 0 : 1], ds, ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);

            // The shared document is cloned so that formatting the date for this language does not
            // change the copy used by the next batch.
            XmlDataDocument xmlDocAux = xmlDoc.Clone() as XmlDataDocument;
            XmlNode xnArchivo = xmlDocAux.SelectSingleNode("//Table/Fecha");
            // The Fecha element is parsed and rewritten as a long date in a specific culture built
            // from the language code; a missing element or a text that cannot be parsed throws.
            xnArchivo.InnerText = Convert.ToDateTime(xnArchivo.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            SupplyTrack.Objects.Settings settings = getSettingsObject();
            // The prefix changes only this method's copy of the subject string, so the caller's
            // subject stays unprefixed for later batches and each mail gets one prefix.
            asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);
            string resultado = EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatarios), asunto, xmlDocAux, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, archivosAdjuntos, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
            // The attachment is deleted right after the send returns, before the result is handed
            // back.
            System.IO.File.Delete(archivosAdjuntos[0]);
            return resultado;
        }

        /// <summary>
        /// Sends one order notification batch. It works like EnviarMail but loads order print data
        /// and also formats FechaEntrega.
        /// </summary>
        private string EnviarMailOrden(int idOrden, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos, string[] strReporte)
        {
            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsOrdenesCompra.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idOrden, idiomaNotificacion);
            DataRow drHeader;
            // The order type code in the first header row is replaced by its localized text from
            // LocRM: "A" by "Abierta", "C" by "Cerrada", and any other code by an empty string.
            // The report then prints the text instead of the code.
            if (ds.Tables[0].Rows.Count > 0)
            {
                drHeader = ds.Tables[0].Rows[0];
                switch (drHeader["Tipo"].ToString())
                {
                    case "A":
                        drHeader["Tipo"] = LocRM.GetString("Abierta");
                        break;
                    case "C":
                        drHeader["Tipo"] = LocRM.GetString("Cerrada");
                        break;
                    default:
                        drHeader["Tipo"] = string.Empty;
                        break;
                }
            }
            // Spanish uses the first report and every other language uses the second.
            if (idiomaNotificacion == "es")
                MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[0], ds, ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);
            else
                MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[1], ds, ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);

            XmlDataDocument xmlDocAux = xmlDoc.Clone() as XmlDataDocument;
            XmlNode xnArchivo = xmlDocAux.SelectSingleNode("//Table/Fecha");
            xnArchivo.InnerText = Convert.ToDateTime(xnArchivo.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            // The delivery date gets the same long-date formatting as Fecha; the template XML must
            // contain both elements or this throws.
            xnArchivo = xmlDocAux.SelectSingleNode("//Table/FechaEntrega");
            xnArchivo.InnerText = Convert.ToDateTime(xnArchivo.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            SupplyTrack.Objects.Settings settings = getSettingsObject();
            asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);
            string resultado = EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatarios), asunto, xmlDocAux, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, archivosAdjuntos, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
            System.IO.File.Delete(archivosAdjuntos[0]);
            return resultado;
        }

        /// <summary>
        /// Returns the active, not-yet-invoiced sales orders of one customer in the current
        /// company. It can narrow the list by part, order and material type, and it rejects
        /// customer ids below 1 with code 1BLL107.
        /// </summary>
        public IList<OrdenVenta> SelectOrders(int idCliente, int idModelo, int idOrden, int idTipomaterial)
        {
            if (idCliente < 1)
            {
                throw new SupplyTrackValidationException("1BLL107");
            }
            OrdenFinder ordenFinder = new OrdenFinder();
            ordenFinder.IdCompania = idCompany;
            ordenFinder.IdCliente = idCliente;
            // The model id passed in is used as the part filter of the order search.
            ordenFinder.IdParte = idModelo;
            ordenFinder.Activo = true;
            // SinFacturar limits the result to orders that still have something to invoice.
            ordenFinder.SinFacturar = true;
            ordenFinder.Culture = culture;
            ordenFinder.IdOrden = idOrden;
            ordenFinder.IdTipoMaterial = idTipomaterial;

            IList<OrdenVenta> orderSaleList = SelectOrders(ordenFinder);

            return orderSaleList;
        }

        /// <summary>
        /// Runs the order search that adds invoice detail data, inside its own transaction; errors
        /// are rolled back and rethrown wrapped with the DAL message.
        /// </summary>
        private IList<OrdenVenta> SelectOrders(OrdenFinder ordenFinder)
        {
            OrdenVentaDAL ordenVentaDAL = new OrdenVentaDAL();
            ordenVentaDAL.Map = mapper;
            IList<OrdenVenta> ordenVentaList = null;
            try
            {
                mapper.BeginTransaction();
                ordenVentaList = ordenVentaDAL.SelectOrdenVentaAddDetalleFactura(ordenFinder);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:OrdenVentaDAL; Method:Select;\n" + ex.Message);
            }
            return ordenVentaList;
        }

        /// <summary>
        /// Returns the active models of one customer in the current company, rejecting customer ids
        /// below 1 with code 1BLL112. The caller's finder is changed in place: company, active
        /// flag, culture and customer are written into it before the search.
        /// </summary>
        public IList<SupplyTrack.Objects.Modelo> SelectModels(int idCliente, ParteModeloFinder modeloFinder)
        {
            if (idCliente < 1)
            {
                throw new SupplyTrackValidationException("1BLL112");
            }

            ModeloDAL modeloDAL = new ModeloDAL();
            modeloDAL.Map = mapper;
            modeloFinder.IdCompania = idCompany;
            modeloFinder.Activo = true;
            modeloFinder.Culture = culture;
            IList<SupplyTrack.Objects.Modelo> modelList = null;

            //Cambiamos el id por el id del cliente para buscar el modelo.
            modeloFinder.IdCliente = idCliente;

            try
            {
                mapper.BeginTransaction();
                modelList = modeloDAL.Select(modeloFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:ModeloDAL; Method:Select;\n" + ex.Message);
            }
            return modelList;
        }

        /// <summary>
        /// Returns the not-yet-invoiced sales order lines that match a plant part number and a
        /// customer part number for one customer, rejecting ids below 1 with code 1BLL104. When no
        /// line matches, it checks the models. No model gives 1BLL0043, more than one gives
        /// 1BLL0044, and exactly one lets the method return the empty or null list.
        /// </summary>
        public IList<OrdenDetalle> SelectOrderDetails(int IdCliente, string modelNumberPlant, string modelNumberCustomer)
        {
            if (IdCliente < 1)
            {
                throw new SupplyTrackValidationException("1BLL104");
            }

            OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
            ordenDetalleDAL.Map = mapper;

            OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder();

            ordenDetalleFinder.NumeroPartePlanta = modelNumberPlant;
            ordenDetalleFinder.NumeroParteProveedor = modelNumberCustomer;
            ordenDetalleFinder.IdCompania = idCompany;
            // The customer id goes into the supplier field of the finder, and Compra set to false
            // selects the sales side of the order lines.
            ordenDetalleFinder.IdProveedor = IdCliente;
            ordenDetalleFinder.SoloDetalles = true;
            ordenDetalleFinder.SinFacturar = true;
            ordenDetalleFinder.Compra = false;

            IList<OrdenDetalle> ordenDetalleList = null;

            try
            {
                mapper.BeginTransaction();
                ordenDetalleList = ordenDetalleDAL.Select(ordenDetalleFinder);
                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            // This model lookup runs only when no order line was found, to tell "no such model"
            // and "ambiguous model" apart from "model exists but has nothing to invoice".
            if (ordenDetalleList == null || ordenDetalleList.Count < 1)
            {
                Modelo modelo = new Modelo();

                ParteModeloFinder modeloFinder = new ParteModeloFinder();

                IList<Modelo> ordenModeloList = null;

                modeloFinder.NumeroParteProveedor = modelNumberCustomer;
                // The plant part number is matched against the model's company number, and the
                // customer part number against its supplier number.
                modeloFinder.NumeroCompania = modelNumberPlant;

                ordenModeloList = SelectModels(IdCliente, modeloFinder);

                if (ordenModeloList == null || ordenModeloList.Count < 1)
                {
                    throw new SupplyTrackValidationException("1BLL0043");
                }
                if (ordenModeloList.Count > 1)
                {
                    throw new SupplyTrackValidationException("1BLL0044");
                }
            }

            // With exactly one matching model this can be null or empty, so callers must handle
            // both.
            return ordenDetalleList;
        }

        /// <summary>
        /// Returns the sales invoices of the current company for an insurance and invoice id, each
        /// with its insurance cost set in Cost. The invoices come from SelectSaleInvoice and the
        /// insurance rule from SelectInsurance. SupplyTrack exceptions are rethrown after a
        /// rollback of any open session. Other errors become a SupplyTrackUnhandledException that
        /// records the URL of the current HTTP request.
        /// </summary>
        public IList<FacturaVenta> SelectInvoicesWithoutInsurances(int idInsurance, int idInvoice)
        {
            try
            {
                FacturaFinder _f = new FacturaFinder();
                _f.IdInsurance = idInsurance;
                _f.IdCompania = idCompany;
                _f.IdFactura = idInvoice;

                //obtenemos facturas
                IList<FacturaVenta> lstInvoice = this.SelectSaleInvoice(_f);
                //obtenemos ultima relacion 
                Insurance insurance = this.SelectInsurance(idInsurance);

                foreach (var invoice in lstInvoice)
                {
                    // With a positive percentage the cost is that percentage of the material
                    // value, plus the service value when the insurance includes services;
                    // otherwise each invoice gets the fixed Quantity of the insurance.
                    if (insurance.Percentage > 0)
                    {
                        if (insurance.IncludeServices)
                            invoice.Cost = (invoice.ValorMateriales + invoice.ValorServicios) * (insurance.Percentage / 100);
                        else
                            invoice.Cost = invoice.ValorMateriales * (insurance.Percentage / 100);

                        // A percentage-based cost below the insurance minimum is raised to the
                        // minimum; the fixed-quantity case is not compared to the minimum.
                        invoice.Cost = invoice.Cost < insurance.Minimum ? insurance.Minimum : invoice.Cost;
                        
                    }
                    else
                        invoice.Cost = insurance.Quantity;

                }


                return lstInvoice;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ex)
            {
                //Ahora hay RollBack de la transacción por este tipo de Excepción
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Rethrown after the rollback so callers still see the original SupplyTrack
                // exception type.
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // The wrapper needs HttpContext.Current, so this path depends on running inside a
                // web request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Reads one insurance record by id inside a transaction, rolling back and rethrowing on
        /// error; the DAL result replaces the default object.
        /// </summary>
        Insurance SelectInsurance(int idInsurance)
        {
            InsuranceDAL insuranceDAL = new InsuranceDAL();
            insuranceDAL.Map = mapper;

            Insurance _insurance = new Insurance();

            try
            {
                mapper.BeginTransaction();

               _insurance= insuranceDAL.Select(idInsurance);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }

            return _insurance;
        }



        /// <summary>
        /// Reads whether an invoice is temporary inside its own transaction, rolling back and
        /// rethrowing any error.
        /// </summary>
        public bool IsTempoararyInvoice(int idInvoice)
        {
            FacturaVentaDAL saleInvoiceDAL = new FacturaVentaDAL();
            saleInvoiceDAL.Map = mapper;
            bool temporaryStatus;

            try
            {
                mapper.BeginTransaction();
                temporaryStatus = saleInvoiceDAL.SelectTemporaryStatus(idInvoice);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }

            return temporaryStatus;
        }

        /// <summary>
        /// Passes the finder straight to the DAL without opening a transaction and rethrows any
        /// error.
        /// </summary>
        public IList<FacturaVenta> SelectTotallyAll(FacturaFinder finder)
        {
            FacturaVentaDAL dal = new FacturaVentaDAL();
            dal.Map = mapper;

            try
            {
                IList<FacturaVenta> list = dal.SelectTotallyAll(finder);
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the sales invoice data for the web service, filtered by the company of the
        /// logged-in user in li.
        /// </summary>
        public IList<ObjectWS> SelectLogisticBillingWS()
        {
            FacturaVentaDAL objDAL = new FacturaVentaDAL();
            objDAL.Map = mapper;
            FacturaFinder objFinder = new FacturaFinder();
            objFinder.IdCompania = li.IdCompany;
            
            try
            {               
                // No transaction is opened here; the catch only rolls back a session that is
                // already open on the shared mapper before rethrowing.
                return objDAL.SelectSaleInvoiceWS(objFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        
    }
}
