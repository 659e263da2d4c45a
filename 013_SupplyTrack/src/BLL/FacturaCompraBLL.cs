/*
 * Builds and sends email notifications for an invoice or purchase order, then records each send in
 * a notification log. Both methods follow the same path. They read the configured recipient actors
 * for a module and action, load the document's notification data, and resolve each actor to
 * addresses in a table keyed by Email so no address repeats. They then turn the first data row
 * into an XmlDataDocument with extra fields appended, and send one mail per run of recipients
 * sharing a notification language. The two methods differ in the XML fields they add, in the
 * sender they call, and in how they report failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Xml;
using System.Linq;
using Brimelor.DataAccessLayer;
using SupplyTrack.DAL;
//using SupplyTrack.DAL.DataContext; (declared by no file)
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Configuration;
using System.Transactions;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        #region "Envio Notificacion"

        /// <summary>
        /// Sends the notification for module "FC", "FS" or "OC" and returns true only after a final
        /// batch is sent and the log is written. It returns false when no actors are configured,
        /// when the data query has no rows, when no recipient address is collected, or when any
        /// exception occurs. In that last case the exception text is kept in messageExeption.
        /// </summary>
        private bool EnviarNotificacion(string modulo, string accion, int idFactura, string strPlantilla, string[] arrArchivos, string[] strReporte)
        {
            // Every failure inside, including a missing column, a bad boolean text or a null XML
            // node, ends in the catch below and becomes a false return.
            try
            {
                // The call below maps any of the three rebilling action types to the configuration
                // action "Exception", so all three share one actor setup. The real accion is still
                // written into the mail XML further down.
                string connectionString = ApplicationSettings.ConnectionString;

                //Aqui Consultar Actores que recivirán la notificación observar visualización y notificación de factura
                DataTable tbActores = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, modulo, ((accion == Resources.SupplyTrack.RebillingSubsidiaryType || accion == Resources.SupplyTrack.RebillingReverseType || accion == Resources.SupplyTrack.RebillingType) ? "Exception" : accion), idCompany).Tables[0];

                // With no configured actors there is nobody to notify, so nothing is queried or
                // logged.
                if (tbActores.Rows.Count == 0)
                    return false;

                //Consulto los valores necesarios para la notificación
                DataSet ds = new DataSet();
                // Orders ("OC") use the order data query, and every other module uses the invoice
                // data query. Both take the same id, login and culture.
                if (modulo == "OC")
                    ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionOrdenes(connectionString, idFactura, login, culture);
                else
                    ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionFacturas(connectionString, idFactura, login, culture);

                // This guard must come before the Rows[0] read below, which would otherwise throw
                // on an empty result.
                if (ds.Tables[0].Rows.Count == 0) return false;

                // The number, temporary flag and URG address come from the first row only, even
                // when the query returns several rows.
                DataRow Row = ds.Tables[0].Rows[0];
                string strNumero = Row["Numero"].ToString();
                string temporal = Row["Temporary"].ToString();
                // strCorreoURGProveedor is passed to every sender call and to the log entry,
                // whatever the actor list holds.
                string strCorreoURGProveedor = Row["URG_Email"].ToString();

                // Holds the resolved recipients. Each row carries a login (empty for custom
                // addresses), an address and the language used to batch the sends.
                DataTable tbMails = new DataTable();
                tbMails.Columns.Add(new DataColumn("Login", typeof(System.String)));
                tbMails.Columns.Add(new DataColumn("Email", typeof(System.String)));
                tbMails.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(System.String)));

                // Making Email the primary key lets Rows.Contains(address) test for duplicates.
                // Each branch below checks it before adding, because adding an existing key would
                // throw a constraint exception.
                tbMails.PrimaryKey = new DataColumn[] { tbMails.Columns["Email"] };

                DataRow dr;
                // Set when any actor has code "SCL". It is only passed through to the senders,
                // which decide what it changes.
                bool sinContacto = false;

                //uno todos las consultas
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Each data row is crossed with every actor, so an actor tied to row columns
                    // (PC_, CV_, UD_ and so on) can add one address per row. The Contains checks
                    // keep repeated addresses out.
                    Row = ds.Tables[0].Rows[i];
                    //empieza la logica de cuales contactos se mandaran
                    foreach (DataRow objActor in tbActores.Rows)
                    {
                        //Si el mail no es personalizado el mail es de los actores
                        if (!bool.Parse(objActor["Personalizada"].ToString()))
                        {
                            // The actor code picks which column prefix of the data row supplies
                            // the contact. Codes that match no case add nothing.
                            switch (objActor["Actor"].ToString())
                            {
                                // "P" and "CL" share the PC_ contact columns.
                                case "P":
                                case "CL":
                                    // Only the PC_, CV_ and UD_ contacts have an Activo check. The
                                    // text must equal bool.TrueString ("True") exactly, so other
                                    // values such as "1" or an empty field skip the contact.
                                    if (Row["PC_Email"].ToString() != string.Empty && Row["PC_Activo"].ToString() == bool.TrueString && !tbMails.Rows.Contains(Row["PC_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = Row["PC_Login"];
                                        dr["Email"] = Row["PC_Email"];
                                        dr["IdiomaNotificacion"] = Row["PC_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                // "C" and "V" share the CV_ contact columns.
                                case "C":
                                case "V":
                                    if (Row["CV_Email"].ToString() != string.Empty && Row["CV_Activo"].ToString() == bool.TrueString && !tbMails.Rows.Contains(Row["CV_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = Row["CV_Login"];
                                        dr["Email"] = Row["CV_Email"];
                                        dr["IdiomaNotificacion"] = Row["CV_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                case "UD":
                                    if (Row["UD_Email"].ToString() != string.Empty && Row["UD_Activo"].ToString() == bool.TrueString && !tbMails.Rows.Contains(Row["UD_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = Row["UD_Login"];
                                        dr["Email"] = Row["UD_Email"];
                                        dr["IdiomaNotificacion"] = Row["UD_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                // "AUD" runs a separate query per data row for the administrators
                                // of that row's IdUbicacionDestino. A value that int.Parse rejects
                                // throws and ends the whole method in the catch.
                                case "AUD":
                                    DataTable dtAdministradores = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarAdministradores(connectionString, int.Parse(Row["IdUbicacionDestino"].ToString())).Tables[0];
                                    foreach (DataRow drAdmin in dtAdministradores.Rows)
                                    {
                                        // Administrators with an empty Email are skipped. There is
                                        // no Activo check here.
                                        if (drAdmin["Email"].ToString() != string.Empty && !tbMails.Rows.Contains(drAdmin["Email"].ToString()))
                                        {
                                            dr = tbMails.NewRow();
                                            dr["Login"] = drAdmin["Login"];
                                            dr["Email"] = drAdmin["Email"];
                                            dr["IdiomaNotificacion"] = drAdmin["IdiomaNotificacion"];
                                            tbMails.Rows.Add(dr);
                                        }
                                    }
                                    break;
                                // COM and URG contacts are added whenever the address is non-empty
                                // and new, with no Activo check.
                                case "COM":
                                    if (Row["COM_Email"].ToString() != string.Empty && !tbMails.Rows.Contains(Row["COM_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = Row["COM_Login"];
                                        dr["Email"] = Row["COM_Email"];
                                        dr["IdiomaNotificacion"] = Row["COM_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                case "URG":
                                    if (Row["URG_Email"].ToString() != string.Empty && !tbMails.Rows.Contains(Row["URG_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = Row["URG_Login"];
                                        dr["Email"] = Row["URG_Email"];
                                        dr["IdiomaNotificacion"] = Row["URG_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                // "SCL" adds no address and only raises the flag passed to the
                                // senders.
                                case "SCL":
                                    sinContacto = true;
                                    break;
                                // "PLN" is handled only in this method. Planners come from the
                                // invoice id, not from the data row, so they are looked up once
                                // per data row but added only once thanks to the Contains check.
                                case "PLN":
                                    IList<Planner> listaPlanner = new List<Planner>();
                                    PlannerDAL plannerDAL = new PlannerDAL();
                                    listaPlanner = plannerDAL.GetPlannersOfInvoice(idFactura);
                                    // A null list from GetPlannersOfInvoice is skipped. An empty
                                    // planner Email is not filtered out here, unlike the row-based
                                    // contacts.
                                    if (listaPlanner != null)
                                    {
                                        foreach (Planner Planner in listaPlanner)
                                        {
                                            // Validamos si existe el mail en el mail table
                                            if (!tbMails.Rows.Contains(Planner.Email))
                                            {
                                                dr = tbMails.NewRow();
                                                dr["Login"] = Planner.Login;
                                                dr["Email"] = Planner.Email;
                                                dr["IdiomaNotificacion"] = Planner.IdiomaNotificacion;

                                                tbMails.Rows.Add(dr);
                                            }
                                        }
                                    }
                                    break;
                                // The TR_ contact is read here, which is why its columns can only
                                // be removed after this loop ends.
                                case "TR":
                                    if (Row["TR_Email"].ToString() != string.Empty && !tbMails.Rows.Contains(Row["TR_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = Row["TR_Login"];
                                        dr["Email"] = Row["TR_Email"];
                                        dr["IdiomaNotificacion"] = Row["TR_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Validamos si existe el mail en el mail table
                            if (objActor["Actor"].ToString() != string.Empty && !tbMails.Rows.Contains(objActor["Actor"].ToString()))
                            {
                                dr = tbMails.NewRow();
                                dr["Login"] = string.Empty;
                                dr["Email"] = objActor["Actor"].ToString();
                                dr["IdiomaNotificacion"] = objActor["IdiomaNotificacion"].ToString();
                                tbMails.Rows.Add(dr);
                            }
                        }
                    }
                }

                // Drops the five TR_ columns after recipient collection, so the TR contact data
                // does not appear in the XML handed to the mail template.
                ds.Tables[0].Columns.Remove("TR_Login");
                ds.Tables[0].Columns.Remove("TR_Nombre");
                ds.Tables[0].Columns.Remove("TR_Telefono");
                ds.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                ds.Tables[0].Columns.Remove("TR_Email");

                //Si trae mas de un resultado borro todos a exepción del primero
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >= 1)
                {
                    // Marks every row except the first for deletion. The mail XML then describes
                    // the single document rather than one element per joined contact row.
                    for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ds.Tables[0].Rows[i].Delete();
                    }
                }

                // AcceptChanges commits the deletes so the rows are gone before the DataSet is
                // wrapped in XML.
                ds.AcceptChanges();
                // XmlDataDocument refuses XML edits while the synchronized DataSet enforces
                // constraints. Turning this off is required before the AppendChild calls below.
                ds.EnforceConstraints = false;
                // Wraps the first table's kept row in an XML document the templates can read.
                XmlDataDocument xmldoc = new XmlDataDocument(ds);
                //Agrego Los campos necesarios para el correo
                XmlNode xNode = xmldoc.SelectSingleNode("//Table");
                XmlElement auxEle = xmldoc.CreateElement("URLSitio");
                // URLSitio and URLSitioEstilo both take the same DirSitio setting from the
                // application configuration.
                auxEle.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                xNode.AppendChild(auxEle);
                auxEle = xmldoc.CreateElement("URLSitioEstilo");
                auxEle.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                xNode.AppendChild(auxEle);
                // AccionRealizada carries the action exactly as passed in, including a rebilling
                // type that the configuration lookup above replaced with "Exception".
                auxEle = xmldoc.CreateElement("AccionRealizada");

                auxEle.InnerText = accion;
                xNode.AppendChild(auxEle);

                //Preparamos las notas premium
                LoginInfo objLogin = new LoginInfo();
                // A new, unfilled LoginInfo is used only to build the quote BLL for the
                // premium-quote lookup below.
                ServiceQuoteDetailBLL objQuoteDetailBLL = new ServiceQuoteDetailBLL(objLogin);
                ServiceQuoteDetail objQuoteDetail = new ServiceQuoteDetail();
                objQuoteDetail.IdDocumento = idFactura;
                IList<ServiceQuoteDetail> listaQuoteDetail = objQuoteDetailBLL.SelectPremiumQuoteByInvoice(objQuoteDetail);
                // Each premium quote tied to the invoice adds one PremiumNode under the Table
                // element, holding twelve child fields in a fixed order that the template can
                // iterate.
                if (listaQuoteDetail.Count > 0)
                {
                    foreach (ServiceQuoteDetail objDetail in listaQuoteDetail)
                    {
                        XmlElement PremiumNode = xmldoc.CreateElement("PremiumNode");
                        XmlElement numberQuoteNode = xmldoc.CreateElement("Quote");
                        XmlElement itemNode = xmldoc.CreateElement("Item");
                        XmlElement transitTimeNode = xmldoc.CreateElement("TransitTime");
                        XmlElement premiumNode = xmldoc.CreateElement("Premium");
                        XmlElement originNode = xmldoc.CreateElement("Origin");
                        XmlElement destinationNode = xmldoc.CreateElement("Destination");
                        XmlElement routeNode = xmldoc.CreateElement("Route");
                        XmlElement chargeTypeNode = xmldoc.CreateElement("ChargeType");
                        XmlElement measureTypeNode = xmldoc.CreateElement("MeasureType");
                        XmlElement supplierNode = xmldoc.CreateElement("Supplier");
                        XmlElement equipmentNode = xmldoc.CreateElement("Equipment");
                        XmlElement costNode = xmldoc.CreateElement("Cost");

                        numberQuoteNode.InnerText = objDetail.QuoteNumber.ToString();
                        itemNode.InnerText = objDetail.Item.ToString();
                        transitTimeNode.InnerText = objDetail.TransitTime.ToString();
                        // Premium is written as the localized Yes or No text, not as a boolean
                        // value.
                        premiumNode.InnerText = objDetail.Premium ? Resources.SupplyTrack.Yes : Resources.SupplyTrack.No;
                        originNode.InnerText = objDetail.Origin;
                        destinationNode.InnerText = objDetail.Destination;
                        // A null LogisticRoute becomes an empty Route element. The other string
                        // fields are assigned as they come.
                        routeNode.InnerText = objDetail.LogisticRoute == null ? string.Empty : objDetail.LogisticRoute;
                        chargeTypeNode.InnerText = objDetail.ChargeType;
                        measureTypeNode.InnerText = objDetail.MeasureType;
                        supplierNode.InnerText = objDetail.Proveedor;
                        equipmentNode.InnerText = objDetail.Equipment;
                        costNode.InnerText = objDetail.Cost.ToString();

                        PremiumNode.AppendChild(numberQuoteNode);
                        PremiumNode.AppendChild(itemNode);
                        PremiumNode.AppendChild(transitTimeNode);
                        PremiumNode.AppendChild(premiumNode);
                        PremiumNode.AppendChild(originNode);
                        PremiumNode.AppendChild(destinationNode);
                        PremiumNode.AppendChild(routeNode);
                        PremiumNode.AppendChild(chargeTypeNode);
                        PremiumNode.AppendChild(measureTypeNode);
                        PremiumNode.AppendChild(supplierNode);
                        PremiumNode.AppendChild(equipmentNode);
                        PremiumNode.AppendChild(costNode);

                        xNode.AppendChild(PremiumNode);
                    }
                }

                //Asunto del correo
                DataView dv = tbMails.DefaultView;
                // The sort applies to the DataView only. The loop below walks dv.Table.Rows, the
                // table itself, in the order the addresses were added.
                dv.Sort = "IdiomaNotificacion";
                string asunto = string.Empty;
                // The subject is the localized module title plus the document number. For example,
                // "FC" with number 123 and Temporary "True" gives the title, a space, then
                // "123(T)".
                if (modulo == "FC")
                {
                    asunto = LocRM.GetString("NotificacionFacturaCompra") + " " + strNumero;
                    // Temporary must read as a boolean text such as "True" or "False". Otherwise
                    // Convert.ToBoolean throws and the method returns false through the catch.
                    if (Convert.ToBoolean(temporal))
                    {
                        asunto += "(T)";
                    }
                }
                // A module other than FC, FS or OC leaves the subject empty.
                if (modulo == "FS")
                    asunto = LocRM.GetString("NotificacionFacturaSCM") + " " + strNumero;
                if (modulo == "OC")
                    asunto = LocRM.GetString("NotificacionOrdenCompra") + " " + strNumero;

                //ENVIO DE EMAIL IDIOMA
                string mailTo = string.Empty;
                string mensajeEjecucion = string.Empty;
                string idi = string.Empty;
                //EMPEZAR EL FILTRO
                foreach (DataRow drMail in dv.Table.Rows)
                {
                    // Consecutive recipients with the same language are joined into one
                    // comma-separated list. A change of language sends the list built so far and
                    // starts a new one. For example, rows a/es, b/es and c/en give no send at a,
                    // then a send of "a,b," for es at c, and then "c" for en after the loop.
                    if (drMail["IdiomaNotificacion"].ToString() == idi) //mismo idioma agregar al string
                        mailTo += drMail["Email"].ToString() + ",";
                    else
                    {
                        // The first row always differs from the empty starting language, but
                        // nothing is sent then because mailTo is still empty.
                        if (mailTo != string.Empty)
                        {
                            //enviar el email el mensje y dejar el string en blanco
                            if (modulo == "FC" || modulo == "FS")
                                mensajeEjecucion = EnviarMail(idFactura, strCorreoURGProveedor, mailTo, asunto, xmldoc, strPlantilla, idi, sinContacto, arrArchivos, strReporte);
                            if (modulo == "OC")
                                mensajeEjecucion = EnviarMailOrden(idFactura, strCorreoURGProveedor, mailTo, asunto, xmldoc, strPlantilla, idi, sinContacto, arrArchivos, strReporte);
                            mailTo = string.Empty;
                        }
                        // The new language becomes the current batch language, and this row's
                        // address starts the next list.
                        idi = drMail["IdiomaNotificacion"].ToString();
                        mailTo += drMail["Email"].ToString() + ","; //concatener el mensaje
                    }
                }
                //Si quedo llena la cadena hago el envio con lo que quedo y limpio el mailto
                if (mailTo.EndsWith(","))
                    mailTo = mailTo.Remove(mailTo.Length - 1, 1);
                // An empty list here means the actors resolved to no address at all. The method
                // returns false before any log entry is written.
                if (mailTo != string.Empty)
                {
                    // mensajeEjecucion keeps only the result of the last send, and that result is
                    // what goes into the log.
                    if (modulo == "FC" || modulo == "FS")
                        mensajeEjecucion = EnviarMail(idFactura, strCorreoURGProveedor, mailTo, asunto, xmldoc, strPlantilla, idi, sinContacto, arrArchivos, strReporte);
                    if (modulo == "OC")
                        mensajeEjecucion = EnviarMailOrden(idFactura, strCorreoURGProveedor, mailTo, asunto, xmldoc, strPlantilla, idi, sinContacto, arrArchivos, strReporte);
                    mailTo = string.Empty;
                }
                else
                    return false;
                //Hacer el Insert a la tabla de Notificacion
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(connectionString, modulo, idFactura, login, strCorreoURGProveedor, asunto, mensajeEjecucion, tbMails);

                return true;
            }
            catch (Exception e)
            {
                // The exception message is kept for the caller while the method reports failure
                // only through its false return.
                messageExeption = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Sends a deadline notification for an invoice. It follows the same recipient and batching
        /// flow as EnviarNotificacion, but adds no planners and no premium quotes, and its XML
        /// action element is named "Action". Instead of returning false on an error, it throws
        /// SupplyTrackValidationException with code "1BLL0039". It still returns false when no
        /// actors are configured or when no address is collected.
        /// </summary>
        private bool EnviarNotificacionFacturaFechaLimite(int idInvoice, string strPlantilla, string accion, string modulo)
        {
            // Every exception below is replaced by the validation exception in the catch, so the
            // original error text is not passed on.
            try
            {
                string connectionString = ApplicationSettings.ConnectionString;

                // Aqui Consultar Actores que recivirán la notificación observar visualización y notificación de factura
                DataTable tbActores = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, modulo, accion, idCompany).Tables[0];

                if (tbActores.Rows.Count == 0)
                    return false;

                // Consultando los valores necesarios para la notificación
                DataSet ds = new DataSet();
                // Only the invoice data query is used here, whatever module is passed.
                ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionFacturas(connectionString, idInvoice, login, culture);

                // There is no empty-result check before this read. With no rows, the indexer
                // throws and the caller gets the validation exception.
                DataRow row = ds.Tables[0].Rows[0];
                string strNumber = row["Numero"].ToString();
                string strCorreoURGProveedor = row["URG_Email"].ToString();

                DataTable tbMails = new DataTable();
                tbMails.Columns.Add(new DataColumn("Login", typeof(System.String)));
                tbMails.Columns.Add(new DataColumn("Email", typeof(System.String)));
                tbMails.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(System.String)));

                tbMails.PrimaryKey = new DataColumn[] { tbMails.Columns["Email"] };

                DataRow dr;
                bool sinContacto = false;

                // As in the first method, every data row is crossed with every actor, and the
                // Email primary key stops repeated addresses.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    row = ds.Tables[0].Rows[i];

                    foreach (DataRow objActor in tbActores.Rows)
                    {
                        // A custom actor (Personalizada true) supplies its own address in Actor. A
                        // non-custom actor is resolved through the row's contact columns by its
                        // code.
                        if (!bool.Parse(objActor["Personalizada"].ToString()))
                        {
                            switch (objActor["Actor"].ToString())
                            {
                                case "P":
                                case "CL":
                                    if (row["PC_Email"].ToString() != string.Empty && row["PC_Activo"].ToString() == bool.TrueString && !tbMails.Rows.Contains(row["PC_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = row["PC_Login"];
                                        dr["Email"] = row["PC_Email"];
                                        dr["IdiomaNotificacion"] = row["PC_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                case "C":
                                case "V":
                                    if (row["CV_Email"].ToString() != string.Empty && row["CV_Activo"].ToString() == bool.TrueString && !tbMails.Rows.Contains(row["CV_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = row["CV_Login"];
                                        dr["Email"] = row["CV_Email"];
                                        dr["IdiomaNotificacion"] = row["CV_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                case "UD":
                                    if (row["UD_Email"].ToString() != string.Empty && row["UD_Activo"].ToString() == bool.TrueString && !tbMails.Rows.Contains(row["UD_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = row["UD_Login"];
                                        dr["Email"] = row["UD_Email"];
                                        dr["IdiomaNotificacion"] = row["UD_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                // Administrators of the row's destination location are queried per
                                // data row. A destination id that cannot be parsed throws and
                                // turns into the validation exception.
                                case "AUD":
                                    DataTable dtAdministradores = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarAdministradores(connectionString, int.Parse(row["IdUbicacionDestino"].ToString())).Tables[0];
                                    foreach (DataRow drAdmin in dtAdministradores.Rows)
                                    {
                                        if (drAdmin["Email"].ToString() != string.Empty && !tbMails.Rows.Contains(drAdmin["Email"].ToString()))
                                        {
                                            dr = tbMails.NewRow();
                                            dr["Login"] = drAdmin["Login"];
                                            dr["Email"] = drAdmin["Email"];
                                            dr["IdiomaNotificacion"] = drAdmin["IdiomaNotificacion"];
                                            tbMails.Rows.Add(dr);
                                        }
                                    }
                                    break;
                                case "COM":
                                    if (row["COM_Email"].ToString() != string.Empty && !tbMails.Rows.Contains(row["COM_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = row["COM_Login"];
                                        dr["Email"] = row["COM_Email"];
                                        dr["IdiomaNotificacion"] = row["COM_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                case "URG":
                                    if (row["URG_Email"].ToString() != string.Empty && !tbMails.Rows.Contains(row["URG_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = row["URG_Login"];
                                        dr["Email"] = row["URG_Email"];
                                        dr["IdiomaNotificacion"] = row["URG_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                                // "SCL" only sets the flag passed to EnviarMailFacturaFechaLimite.
                                // There is no "PLN" case here, so a planner actor adds nobody.
                                case "SCL":
                                    sinContacto = true;
                                    break;
                                case "TR":
                                    if (row["TR_Email"].ToString() != string.Empty && !tbMails.Rows.Contains(row["TR_Email"].ToString()))
                                    {
                                        dr = tbMails.NewRow();
                                        dr["Login"] = row["TR_Login"];
                                        dr["Email"] = row["TR_Email"];
                                        dr["IdiomaNotificacion"] = row["TR_IdiomaNotificacion"];
                                        tbMails.Rows.Add(dr);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Validamos si existe el mail en el mail table
                            if (objActor["Actor"].ToString() != string.Empty && !tbMails.Rows.Contains(objActor["Actor"].ToString()))
                            {
                                dr = tbMails.NewRow();
                                dr["Login"] = string.Empty;
                                dr["Email"] = objActor["Actor"].ToString();
                                dr["IdiomaNotificacion"] = objActor["IdiomaNotificacion"].ToString();
                                tbMails.Rows.Add(dr);
                            }
                        }
                    }
                }

                // The TR_ columns are removed only after the loop, because the "TR" case reads
                // them while collecting recipients.
                ds.Tables[0].Columns.Remove("TR_Login");
                ds.Tables[0].Columns.Remove("TR_Nombre");
                ds.Tables[0].Columns.Remove("TR_Telefono");
                ds.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                ds.Tables[0].Columns.Remove("TR_Email");

                //Si trae mas de un resultado borro todos a exepción del primero
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >= 1)
                {
                    // Keeps only the first data row, and AcceptChanges below commits the deletions
                    // before the XML is built.
                    for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ds.Tables[0].Rows[i].Delete();
                    }
                }

                ds.AcceptChanges();
                // Required before editing the XmlDataDocument, which rejects XML changes while the
                // synchronized DataSet enforces constraints.
                ds.EnforceConstraints = false;
                XmlDataDocument xmldoc = new XmlDataDocument(ds);

                // Agregando Los campos necesarios para el correo
                XmlNode xNode = xmldoc.SelectSingleNode("//Table");
                XmlElement auxEle = xmldoc.CreateElement("URLSitio");
                auxEle.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                xNode.AppendChild(auxEle);
                auxEle = xmldoc.CreateElement("URLSitioEstilo");
                auxEle.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                xNode.AppendChild(auxEle);
                // This method writes the action under "Action", while EnviarNotificacion uses
                // "AccionRealizada". The template passed in must read the matching name.
                auxEle = xmldoc.CreateElement("Action");

                auxEle.InnerText = accion;
                xNode.AppendChild(auxEle);

                DataView dv = tbMails.DefaultView;
                // Sorting the view does not change the order of the loop below, which walks
                // dv.Table.Rows directly.
                dv.Sort = "IdiomaNotificacion";
                string asunto = string.Empty;
                // Only "FC" and "FS" set a subject, and neither adds the temporary marker. Any
                // other module sends with an empty subject.
                if (modulo == "FC")
                {
                    asunto = LocRM.GetString("NotificacionFacturaCompra") + " " + strNumber;
                }
                if (modulo == "FS")
                {
                    asunto = LocRM.GetString("NotificacionFacturaSCM") + " " + strNumber;
                }

                string mailTo = string.Empty;
                string executionMessage = string.Empty;
                string idiomNotificacion = string.Empty;
                //EMPEZAR EL FILTRO
                foreach (DataRow drMail in dv.Table.Rows)
                {
                    // Same language batching as in the first method: a change of language sends
                    // the list collected so far, then starts a new list with this address.
                    if (drMail["IdiomaNotificacion"].ToString() == idiomNotificacion) //mismo idioma agregar al string
                        mailTo += drMail["Email"].ToString() + ",";
                    else
                    {
                        if (mailTo != string.Empty)
                        {
                            // Every batch goes through EnviarMailFacturaFechaLimite, which takes
                            // no attachments or report list.
                            executionMessage = EnviarMailFacturaFechaLimite(idInvoice, strCorreoURGProveedor, mailTo, asunto, xmldoc, strPlantilla, idiomNotificacion, sinContacto);
                            mailTo = string.Empty;
                        }
                        idiomNotificacion = drMail["IdiomaNotificacion"].ToString();
                        mailTo += drMail["Email"].ToString() + ","; //concatener el mensaje
                    }
                }

                //Si quedo llena la cadena hago el envio con lo que quedo y limpio el mailto
                if (mailTo.EndsWith(","))
                    mailTo = mailTo.Remove(mailTo.Length - 1, 1);
                // No collected address means nothing is sent or logged, and false is returned.
                if (mailTo != string.Empty)
                {
                    executionMessage = EnviarMailFacturaFechaLimite(idInvoice, strCorreoURGProveedor, mailTo, asunto, xmldoc, strPlantilla, idiomNotificacion, sinContacto);
                    mailTo = string.Empty;
                }
                else
                    return false;

                //Hacer el Insert a la tabla de Notificacion
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(connectionString, modulo, idInvoice, login, strCorreoURGProveedor, asunto, executionMessage, tbMails);
                // Reaching this point means the final batch was sent and the log entry written.
                // executionMessage holds only the last send's result.
                return true;
            }
            catch
            {
                // Any failure, from a missing row or column to a send error, is reported only as
                // this fixed validation code.
                throw new SupplyTrackValidationException("1BLL0039");
            }
        }
        #endregion


    }
}
