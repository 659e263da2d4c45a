/*
 * Business rules for pre-packing lists. The class creates a list whose number equals its generated
 * id, closes a list and emails carrier-selection notices grouped by recipient language, and
 * gathers the release details linked to a list so they can be authorized or accepted. It also runs
 * history, search and count queries, builds a new list for an invoice from package configurations,
 * and imports lists from an XML document after resolving each item's invoice, order and release
 * references to database ids. Most database calls attach the inherited mapper to a new
 * PrePackingListDAL and run between BeginTransaction and CommitTransaction, rolling back only when
 * mapper.IsSessionStarted. Mail flows ClosePrePackingList → SendNotification →
 * SendCarrierSelection → EnviarMail → EnviarNotificacion. The import walks the typed model and the
 * raw XML side by side so log entries land on the matching node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.ComponentModel;
using SupplyTrack.Transacciones;
using System.Configuration;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.SqlClient;
using System.Xml;
using SupplyTrack.Tools;
using XmlV2Class.Pre_Packing_List;



namespace SupplyTrack.BLL
{
    /// <summary>
    /// Inherits from GenericBLL, closed over the entity, its DAL, an int key and its finder type.
    /// The class is not partial, so the unqualified members used here (mapper, li, login, culture,
    /// idCompany, Insert, Update, EnviarNotificacion, GetNotificationsCopyByEmail) come from that
    /// base.
    /// </summary>
    public class PrePackingListBLL : GenericBLL<MLDPrePackingList, PrePackingListDAL, int, PrePackingListFinder>
    {
        /// <summary>
        /// The login info goes to the base class, which supplies the li and login members used for
        /// company id, culture and error logging.
        /// </summary>
        public PrePackingListBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// URL of the XSLT template for the carrier-selection email, built on the configured site
        /// address; SendNotification passes it down to EnviarNotificacion.
        /// </summary>
        private string plantilla
        {
            get
            {
                // Recomputed on each read, so a change to ApplicationSettings.SiteAddress is
                // picked up by the next notification.
                return ApplicationSettings.SiteAddress + "/Recursos/Plantillas/NotificacionCarrierSelection.xslt";
            }
        }
        /// <summary>
        /// Select by Idrelease
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        public MLDPrePackingList SelectPrePackingListByRelease(int idRelease)
        {
            // No mapper is assigned here, so the DAL call runs outside this object's mapper
            // transaction; the result, including any null for a missing release, is returned as
            // the DAL gives it.
            PrePackingListDAL oDAL = new PrePackingListDAL();
            return oDAL.SelectPrePackingListByRelease(idRelease);
        }
        /// <summary>
        /// Insert the PrePackingList and update do not generate warning message
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public int InsertWithLastIdAsNumber(MLDPrePackingList obj)
        {
            // Insert and update share the mapper's transaction. The number column therefore never
            // stays committed without the id copied into it: for an inserted id of 57 the number
            // becomes "57", and if the update fails the insert is rolled back too.
            PrePackingListDAL oDAL = new PrePackingListDAL();
            oDAL.Map = mapper;
            int prepackingid = -1;
            try
            {
                mapper.BeginTransaction();
                // The DAL's Insert returns the new identity; it is copied into
                // PrePackingListNumber before the update that stores it.
                prepackingid = oDAL.Insert(obj);
                obj.PrePackingListNumber = prepackingid.ToString();
                oDAL.Update(obj);
                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                // The session may not have started if BeginTransaction itself threw, so rollback
                // is attempted only when one is open.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            // Reached only after a successful commit, because every failure is rethrown; the
            // returned value is the new id.
            return prepackingid;
        }

        /// <summary>
        /// Updates "Closed" state
        /// </summary>
        /// <param name="idPrePackingList"></param>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, true)]
        public void ClosePrePackingList(int idPrePackingList)
        {
            // Setting the closed state is a single DAL call inside its own transaction on the
            // shared mapper.
            PrePackingListDAL oDAL = new PrePackingListDAL();
            oDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                // The Closed flag checked later by IsClosed is the one this call updates.
                oDAL.ClosePrePackingList(idPrePackingList);
                mapper.CommitTransaction();


                //si se cierra entonces enviar notificaciones, no importa si cierra correctamente
                SendNotification(idPrePackingList, "Generar");
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Wraps any failure in a plain Exception that keeps the original message and sets
                // the original as InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a comma-delimited recipient filter from the notification configuration for type
        /// "CS", the given action and the current company. It loads the matching recipient rows for
        /// the pre-packing list, then sends one carrier-selection email per run of rows that share
        /// a notification language.
        /// </summary>
        public bool SendNotification(int idprepackinglist, string action)
        {
            string connection = ApplicationSettings.ConnectionString;
            // Reads only the first table of the returned DataSet; an empty configuration still
            // queries recipients, with the filter left as ",".
            DataTable configuration = clsNotificaciones.ConsultarConfiguracionNotificaciones(connection, "CS", action, idCompany).Tables[0];
            // The leading comma makes every code sit between two commas, so Contains(",PER,")
            // matches a whole code only. For example, rows A (standard), B (standard) and a custom
            // row give ",A,B,PER,"; a second custom row adds nothing.
            string destinatarios = ","; //destinatarios pre configurados
            

            foreach (DataRow row in configuration.Rows)
            {
                // bool.Parse accepts only "True" or "False" text, in any letter case; any other
                // value in Personalizada throws a FormatException and stops the notification.
                if (!bool.Parse(row["Personalizada"].ToString()))
                    destinatarios += row["Actor"].ToString() + ",";
                else
                    if (!destinatarios.Contains(",PER,"))
                        destinatarios += "PER,";//para ubicar destinatarios personalizados

            }
            //seleccion de carrier se envía de mail, en este punto se consulta si ya tiene selección de carrier el detalle
            DataTable dtDestinatarios = clsNotificaciones.ConsultarDestinatariosCarrierSelection(connection, idprepackinglist, destinatarios, login, idCompany).Tables[0];
            // destinos gathers the emails of the current language group, each followed by a comma;
            // idiomaNotificacion holds that group's language code.
            string destinos = string.Empty;
            string idiomaNotificacion = string.Empty;
            // Rows must arrive ordered by IdiomaNotificacion. For rows es:a, es:b, en:c, the first
            // row only sets the language to es and adds a. Row b is appended. Row c sends "a,b,"
            // in es, resets the list, switches to en and adds c, which the final send after the
            // loop delivers. Unordered rows produce several emails for the same language.
            foreach (DataRow row in dtDestinatarios.Rows)
            {
                //SE DEBEN AGRUPAR POR IDIOMA
                if (row["IdiomaNotificacion"].ToString() == idiomaNotificacion)
                {
                    destinos += row["Email"].ToString() + ",";
                }
                else//si cambia entonces envía con el idioma anterior
                {
                    // No send happens before the first group has collected an address, so the
                    // first language change only starts a group.
                    if (destinos != string.Empty)
                    {
                       
                        SendCarrierSelection(idprepackinglist, destinos, idiomaNotificacion, false, action, login, this.plantilla,
                            culture, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                        destinos = string.Empty;
                    }


                    // The language is switched before the new email is appended, so the row that
                    // ended the previous group opens the next one.
                    idiomaNotificacion = row["IdiomaNotificacion"].ToString();
                    destinos += row["Email"].ToString() + ",";
                }
            }

            // Flushes the last group, which the loop never sends because no later language change
            // follows it.
            if (!destinos.Equals(string.Empty))
            {
                SendCarrierSelection(idprepackinglist, destinos, idiomaNotificacion, false, action, login, this.plantilla,
                        culture, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
            }
            // Returns true whenever no exception occurred, so callers learn of failures only
            // through exceptions.
            return true;
        }

        /// <summary>
        /// esta es la plantilla con el primero detalle del prepackinglist se usa para envíar el correo electrónico
        /// </summary>
        /// <param name="idPrepackinglist"></param>
        /// <param name="destinatarios"></param>
        /// <param name="idiomaNotificacion"></param>
        /// <param name="confirmacionLectura"></param>
        /// <param name="action"></param>
        /// <param name="login"></param>
        /// <param name="plantilla"></param>
        /// <param name="culture"></param>
        /// <param name="compania"></param>
        /// <param name="site"></param>
        private void SendCarrierSelection(int idPrepackinglist, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string action, string login,
           string plantilla, string culture, int compania, string site)
        {
            // Loads the release details of the pre-packing list, takes the first one's part number
            // and final confirmed date, encrypts a short date string and hands everything to
            // EnviarMail.
            string mensaje = string.Empty;
            string encryptedString, DateEvent, DateEventSend;
            string PartNumber = encryptedString = DateEvent = DateEventSend = string.Empty;
            Encryption64 encrypt = new Encryption64();
            IList<ReleaseDetail> LstReleaseDetail = new List<ReleaseDetail>();
            // Details come from GetDetailsOfPrePackingList, so their order follows the pre-packing
            // list detail query and detail rows whose release detail is not found are already left
            // out.
            LstReleaseDetail = GetDetailsOfPrePackingList(idPrepackinglist);
            DateTime InsteadOfNull;
            // Culture is read from the login info.
            string Culture = this.li.Culture;

            // With no release details nothing is sent to this language group, and the caller is
            // not told.
            if (LstReleaseDetail.Count > 0)
            {
                PartNumber = LstReleaseDetail[0].PartNumber;
                // Nullable.Value throws InvalidOperationException when the first detail has no
                // FinalConfirmedDate.
                InsteadOfNull = LstReleaseDetail[0].FinalConfirmedDate.Value;
                // DateEvent is the date text in the current thread culture; EnviarMail turns it
                // back into a DateTime with Convert.ToDateTime, which also uses the current
                // culture, so both steps must run under the same culture.
                DateEvent = InsteadOfNull.ToString();
                // Keeps the first nine characters of the nullable date's string form, so the
                // encrypted value depends on the thread culture's date format. Substring throws
                // ArgumentOutOfRangeException if that text is shorter than nine characters.
                DateEventSend = LstReleaseDetail[0].FinalConfirmedDate.ToString().Substring(0, 9);


                // The date text is encrypted with Encryption64 and the configured public key; the
                // result becomes the DataCarrierSelection element of the mail XML.
                encryptedString = encrypt.Encrypt(DateEventSend, ApplicationSettings.PublicKeyEncrypt);
                // Read confirmation is always false here, and the site address passed on is
                // ApplicationSettings.SiteAddress.
                EnviarMail(idPrepackinglist, destinatarios, idiomaNotificacion, false, action, login, plantilla, culture, li.IdCompany, ApplicationSettings.SiteAddress, PartNumber, DateEvent, encryptedString);
            }
        }

        /// <summary>
        /// Builds a Root XML document with the site URLs, action, part number, localized event date
        /// and encrypted selection data. It is transformed through the template and sent to the
        /// given recipients in their language via the inherited EnviarNotificacion.
        /// </summary>
        private void EnviarMail(int idPrepackinglist, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion, string login, string plantilla, string culture, int compania, string site,
            string PartNumber, string DateEvent, string DateEncryptedCarrierSelection)
        {
            // The language code must name a culture .NET recognizes; otherwise
            // CreateSpecificCulture throws and no mail is sent for this group.
            System.Globalization.CultureInfo culture2 = System.Globalization.CultureInfo.CreateSpecificCulture(idiomaNotificacion);
            // Parses the text produced by SendCarrierSelection; a format mismatch raises a
            // FormatException.
            DateTime DateEventSend = Convert.ToDateTime(DateEvent);
            string mensaje;

            XmlDataDocument xmlDoc = new XmlDataDocument();
            // Root is created unattached; each child is added to it before it is placed on the
            // document.
            XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, "Root", "");

            XmlElement xmlElement = xmlDoc.CreateElement("URLSitio");
            // URLSitio and URLSitioEstilo both take the DirSitio application setting; the template
            // can read either one.
            xmlElement.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xmlNode.AppendChild(xmlElement);
            xmlDoc.AppendChild(xmlNode);

            xmlElement = xmlDoc.CreateElement("URLSitioEstilo");
            xmlElement.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            xmlNode.AppendChild(xmlElement);
            // Appending a node that is already in the document moves it instead of copying it, so
            // the repeated AppendChild calls on Root leave the document with a single root
            // element.
            xmlDoc.AppendChild(xmlNode);

            xmlElement = xmlDoc.CreateElement("AccionRealizada");
            xmlElement.InnerText = accion;
            xmlNode.AppendChild(xmlElement);
            xmlDoc.AppendChild(xmlNode);                       

            xmlElement = xmlDoc.CreateElement("PartNumber");
            xmlElement.InnerText = PartNumber;
            xmlNode.AppendChild(xmlElement);
            xmlDoc.AppendChild(xmlNode);

            xmlElement = xmlDoc.CreateElement("EventDate");
            // The "D" long date pattern of the recipient's culture yields text such as weekday,
            // month name, day and year for en-US, so each language group sees the date in its own
            // wording.
            xmlElement.InnerText = DateEventSend.ToString("D", culture2);      
            xmlNode.AppendChild(xmlElement);
            xmlDoc.AppendChild(xmlNode);

            xmlElement = xmlDoc.CreateElement("DataCarrierSelection");
            // Carries the encrypted date string built in SendCarrierSelection.
            xmlElement.InnerText = DateEncryptedCarrierSelection;
            xmlNode.AppendChild(xmlElement);
            xmlDoc.AppendChild(xmlNode);

            xmlElement = xmlDoc.CreateElement("AccionRealizada");
            xmlElement.InnerText = accion;
            xmlNode.AppendChild(xmlElement);
            xmlDoc.AppendChild(xmlNode);

            // The message text comes from a resource string and is passed to EnviarNotificacion
            // together with the XML document and the template URL.
            mensaje = Resources.SupplyTrack.CarrierSelectionNotification;
            // Recipients pass through GetNotificationsCopyByEmail before sending; the SMTP server
            // comes from the SMTPServer application setting.
            string result = EnviarNotificacion("", GetNotificationsCopyByEmail(destinatarios), mensaje, xmlDoc, plantilla, idiomaNotificacion, System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"],
                confirmacionLectura, culture, login, compania, site);
        }
     
        /// <summary>
        /// find details of prepackinglist AND send them to be released automatically
        /// </summary>
        /// <param name="idPrePackingList">id of prepackinglist</param>
        /// <returns></returns>
        public IList<ReleaseDetail> AutomaticAuthorizationRelease(int idPrePackingList)
        {
            // Walks from the pre-packing list to its BL packages, each package's contents and each
            // content's invoice-order relations, to reach the linked release details. It checks
            // each detail for automatic authorization, sends one release notification per detail
            // and returns only the automatically authorized ones.
            PreBLPackageBLL preBlPackBLL = new PreBLPackageBLL(li);
            IList<PreBLPackage> lstPreBlPackage;
            PreBLPackageFinder finder = new PreBLPackageFinder();
            PrePackageContentBLL prePackageConBLL = new PrePackageContentBLL(li);
            IList<PrePackageContent> lstPrePackageCon;
            PrePackageContentFinder contentFind;

            RelPrePackageContentInvoiceOrderBLL relOrderBLL = new RelPrePackageContentInvoiceOrderBLL(li);
            IList<RelPrePackageContentInvoiceOrder> ilstRelOrder;
            RelPrePackageContentInvoiceOrder relOrder;

            ReleaseDetailBLL RelDettbll = new ReleaseDetailBLL(li);
            ReleaseBLL relBll = new ReleaseBLL(li);

            // Only packages whose IdPrePackingList matches are returned, so a list without
            // packages yields an empty result and sends nothing.
            finder.IdPrePackingList = idPrePackingList;
            lstPreBlPackage = preBlPackBLL.Select(finder);
            // lstWithAutomaticautorization is the returned subset; lstToSendNotification holds
            // every reached detail, authorized or not.
            IList<ReleaseDetail> lstWithAutomaticautorization = new List<ReleaseDetail>();
            IList<ReleaseDetail> lstToSendNotification = new List<ReleaseDetail>();

            if (lstPreBlPackage.Count > 0)
            {
                foreach (PreBLPackage PreBlPackage in lstPreBlPackage)
                {
                    // A fresh finder per package keeps the content query limited to that package's
                    // id.
                    contentFind = new PrePackageContentFinder();
                    contentFind.IdPreBLPackage = PreBlPackage.IdPreBLPackage;
                    lstPrePackageCon = prePackageConBLL.Select(contentFind);
                    foreach (PrePackageContent con in lstPrePackageCon)
                    {

                        // The relation entity itself serves as the query filter, with only
                        // IdPrePackageContent set.
                        relOrder = new RelPrePackageContentInvoiceOrder();
                        relOrder.IdPrePackageContent = con.IdPrePackageContent;

                        ilstRelOrder = relOrderBLL.Select(relOrder);
                        foreach (RelPrePackageContentInvoiceOrder itemOrder in ilstRelOrder)
                        {
                            // Relations whose IdReleaseDetail is zero or negative have no release
                            // detail and are skipped.
                            if (itemOrder.IdReleaseDetail > 0)
                            {
                                // AutomaticAuthorization is evaluated before the detail is loaded;
                                // a detail that two relations point to is checked, listed and
                                // notified twice.
                                bool AutomaticAutorization = RelDettbll.AutomaticAuthorization(itemOrder.IdReleaseDetail);
                                ReleaseDetail relDetail = RelDettbll.Select(itemOrder.IdReleaseDetail);
                                if (AutomaticAutorization)
                                    lstWithAutomaticautorization.Add(relDetail);
                                lstToSendNotification.Add(relDetail);
                                // Status is set after the Add calls; the lists hold the same
                                // object, so they see it. It becomes the action passed to
                                // ReleaseBLL.SendNotification: "Autorizar" for automatic
                                // authorization, otherwise "Aceptar".
                                relDetail.Status = AutomaticAutorization ? "Autorizar" : "Aceptar";
                            }
                        }
                    }
                }
            }
            // Each detail is notified alone. Its release is loaded, its firm-detail list is
            // replaced by just this detail, marked Selected, so one release with three details
            // gets three separate notifications.
            foreach (ReleaseDetail relDetail in lstToSendNotification)
            {
                Release release = relBll.Select(relDetail.IdRelease);
                relDetail.Selected = true;
                release.LstFirmDetails = new List<ReleaseDetail>();
                release.LstFirmDetails.Add(relDetail);
                relBll.SendNotification(relDetail.IdRelease, relDetail.Status, release);
            }

            // Details that were only accepted are notified but not returned.
            return lstWithAutomaticautorization;
        }

        /// <summary>
        /// called to know the property closed
        /// </summary>
        /// <param name="idPrePacking"></param>
        /// <returns></returns>
        public Boolean IsClosed(int idPrePacking)
        {
            // Reads the pre-packing list inside a transaction and reports its Closed flag.
            PrePackingListDAL oDAL = new PrePackingListDAL();
            oDAL.Map = mapper;
            MLDPrePackingList oEnt;
            try
            {
                mapper.BeginTransaction();
                oEnt = oDAL.Select(idPrePacking);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // SupplyTrackException is rethrown after rollback; any other exception is wrapped
                // in SupplyTrackUnhandledException below.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // The wrapper records the connection, the login and the current request URL;
                // HttpContext.Current is null outside a web request, so this path needs one.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // An id with no row returns false, so a missing list cannot be told apart from an open
            // one.
            if (oEnt != null)
            {
                return oEnt.Closed;
            }
            else

                return false;
        }
        /// <summary>
        /// Create a PrePackingList
        /// </summary>
        /// <returns></returns>
        public int CreatePrePackingList()
        {
            // The new list carries only the current company id; its number is set to the generated
            // id by InsertWithLastIdAsNumber, and that id is returned.
            MLDPrePackingList oEnt = new MLDPrePackingList();
            oEnt.IdCompany = li.IdCompany;
            int idPrepacking = InsertWithLastIdAsNumber(oEnt);
            return idPrepacking;
        }
        /// <summary>
        /// Selects the  PrepackingList for search
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
        public IList<MLDPrePackingList> SelectPrePackingListForSearch(PrePackingListFinder param)
        {
            // Search filtering is done by the DAL from the finder; this method adds the
            // transaction and exception wrapping.
            PrePackingListDAL oDal = new PrePackingListDAL();
            oDal.Map = mapper;
            IList<MLDPrePackingList> bills = null;
            try
            {
                mapper.BeginTransaction();
                bills = oDal.SelectPrePackingListForSearch(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Same split as IsClosed: SupplyTrackException passes through, any other exception
                // is wrapped with login and request URL.
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return bills;
        }

        /// <summary>
        /// Insert History PrepackingList
        /// </summary>
        /// <param name="idPrepackingListOld"></param>
        /// <param name="idPrepackingListNew"></param>
        public void SetPrePackingListHistory(int idPrepackingListOld, int idPrepackingListNew)
        {
            // Links an old pre-packing list id to a new one through the DAL, which the history
            // query in GetHistory then reads.
            PrePackingListDAL oDAL = new PrePackingListDAL();
            oDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                oDAL.SetPrePackingListHistory(idPrepackingListOld, idPrepackingListNew);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                // Every exception, including a SupplyTrackException, is wrapped here.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Find History PrepackingList.
        /// </summary>
        /// <param name="idPrePackingList"></param>
        /// <returns></returns>
        public IList<MLDPrePackingList> GetHistory(int idPrePackingList)
        {
            // Reads the history rows for the given list inside a transaction.
            PrePackingListDAL oDAL = new PrePackingListDAL();
            oDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                // The list is returned from inside the try after the commit, so a failed commit
                // reaches the catch.
                IList<MLDPrePackingList> lstprepacking = oDAL.SelectHistory(idPrePackingList);
                mapper.CommitTransaction();
                return lstprepacking;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        /// <summary>
        /// Select invoice detail of prepackinglist
        /// </summary>
        /// <param name="idPrePackingList"></param>
        /// <returns></returns>
        public IList<ReleaseDetail> GetDetailsOfPrePackingList(int idPrePackingList)
        {
            // Loads the pre-packing list's detail rows and resolves each one's release detail. It
            // does not use the mapper, so it runs outside this object's transaction.
            ReleaseDetail releaseDetail;
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(li);

            IList<ReleaseDetail> lstdetail = new List<ReleaseDetail>();
            PrePackingListDetailFinder prePacFind = new PrePackingListDetailFinder();
            prePacFind.IdPrePackingList = idPrePackingList;
            PrePackingListDetailBLL prePakBll = new PrePackingListDetailBLL(li);
            IList<PrePackingListDetail> lst = new List<PrePackingListDetail>();
            // Details are filtered only by IdPrePackingList, so the result lists one release
            // detail per detail row in query order.
            lst = prePakBll.Select(prePacFind);
            foreach (PrePackingListDetail item in lst)
            {
                releaseDetail = new ReleaseDetail();
                releaseDetail = releaseDetailBLL.Select(item.IdReleaseDetail);
                // Detail rows whose release detail cannot be loaded are left out, so the result
                // can be shorter than the detail list.
                if (releaseDetail != null)
                {
                    lstdetail.Add(releaseDetail);
                }
            }
            return lstdetail;
        }
        /// <summary>
        /// Return the number of PrePackingList with the invoice passed by parameter
        /// </summary>
        /// <param name="IdInvoice"></param>
        /// <returns></returns>
        public int SelectNumberOfInvoicesInPrepacking(int IdInvoice)
        {
            // Counts the pre-packing lists containing the given invoice, inside a transaction.
            PrePackingListDAL oDAL = new PrePackingListDAL();
            oDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                int NumberOfInvoices = oDAL.SelectNumberOfInvoicesInPrepacking(IdInvoice);
                mapper.CommitTransaction();
                return NumberOfInvoices;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// WMS-1844  - Se validan las diferencias entre las cantidades de Factura y Packing list en Detalles
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        public void ValidarUnPrepackingListXFacutura(Int32 IdFactura)
        {
            // Rejects an invoice whose detail quantities differ from its pre-packing list details,
            // and merges the invoice's pre-packing lists when it belongs to more than one.
            PrePackingListDAL oDal = new PrePackingListDAL();
            PrePackingListDetailDAL oDal1 = new PrePackingListDetailDAL();
            PackagesConfigurationBLL oPackag = new PackagesConfigurationBLL(li);
            IList<MLDPrePackingList> PrepackingList = new List<MLDPrePackingList>();

            List<int> LstPrePacking = new List<int>();
            // xx is how many pre-packing lists include the invoice; qty is the DAL's comparison
            // result, where a positive value counts as a difference.
            int xx = oDal.NumberOfPrePackingListInInvoice(IdFactura);
            int qty = oDal1.CompareInvoiceDetailsVsPrePackingListDetails(IdFactura);

            // For example, xx = 2 and qty = 1 throws the differences message; xx = 0 never throws,
            // whatever qty is.
            if (xx > 0 && qty > 0)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.DifferencesPrePackingListDetails);
            }

            // Only an invoice in two or more lists is merged. With xx = 3 and qty = 0 the three
            // list ids go to CreatePrePackingInvoiceFromPrePackingRelease; with xx = 1 nothing
            // more happens.
            if (xx > 1)
            {
                PrepackingList = oDal.SelectPrePackingListsByInvoice(IdFactura);

                foreach (MLDPrePackingList item in PrepackingList)
                {
                    LstPrePacking.Add(item.IdPrePackingList);
                }

                oPackag.CreatePrePackingInvoiceFromPrePackingRelease(LstPrePacking, IdFactura);
            }
        }

        /// <summary>
        /// WMS-46 se genera un nuevo prepacking List. recibe como parámetro la factura para la cual se va a crear el prepackinglist y un listado con los datos a guardar 
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <param name="lstPackages"></param>
        public void GenerateNewInvoicePrePackingList(int idInvoice, List<PackagesConfiguration> lstPackages)
        {
            // Creates a new pre-packing list for the invoice and one detail per package
            // configuration, storing the new ids back on each package. Every failure surfaces as
            // SupplyTrackValidationException.
            try
            {
                PrePackingListDAL prePackingListDAL = new PrePackingListDAL();
                prePackingListDAL.Map = mapper;
                PackagesConfigurationBLL packagesConfigrationBll = new PackagesConfigurationBLL(li);
                PrePackingListDetailBLL prePackingListDetailBll = new PrePackingListDetailBLL(li);

                //WMS-46 si hay detalles de prepackinglist que no tienen relación aun, se devuelven atrás por que no se puede assignar el release
                if (prePackingListDetailBll.SelectCountPrePackingListDetailsOfInvoiceWithoutRelease(idInvoice) > 0)
                {
                    throw new SupplyTrackValidationException();
                }

                // Existing pre-packing list relations of the invoice are removed before the new
                // list is created, so the new list replaces them.
                prePackingListDetailBll.RemoveInvoiceRelationship(idInvoice);

                //WMS-46 se insera
                MLDPrePackingList prePackingList = new MLDPrePackingList();
                prePackingList.PrePackingListNumber = string.Empty;
                prePackingList.IdCompany = li.IdCompany;
                // Uses the base Insert and Update, so the number becomes the generated id as in
                // InsertWithLastIdAsNumber, but without that method's transaction wrapper.
                prePackingList.IdPrePackingList = this.Insert(prePackingList);
                prePackingList.PrePackingListNumber = prePackingList.IdPrePackingList.ToString();
                this.Update(prePackingList);


                // An empty package list still leaves a new pre-packing list with no details.
                foreach (PackagesConfiguration package in lstPackages)
                {
                    //WMS-46 se agrega el detalle al prepackinglist
                    PrePackingListDetail detail = new PrePackingListDetail();
                    // Each detail links the new list to the package's invoice detail and order
                    // detail.
                    detail.IdPrePackingList = prePackingList.IdPrePackingList;
                    detail.IdInvoiceDetail = package.IdInvoiceDetail;
                    detail.CantidadUMP = package.CantidadsinEmpaque;
                    detail.CantidadsinEmpaque = package.CantidadsinEmpaque;
                    detail.IdDetalleOrden = package.IdOrderDetail;
                    // The generated detail id is kept so it can be stored on the package below.
                    detail.IdPrePackingListDetail = prePackingListDetailBll.Insert(detail);

                    //WMS-46 se actualizan las fields por que no se vuelven a cargar
                    package.IdPrePackageDetail = detail.IdPrePackingListDetail;
                    package.IdPrePackage = prePackingList.IdPrePackingList;

                    //WMS-46 se agrega el bl package si tiene
                    if (package.IdPackage > 0)
                    {
                        // Receives the package with the new detail and list ids already set;
                        // packages with IdPackage zero or less get no BL package row.
                        packagesConfigrationBll.InsertPreBLPackage(package);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the release check above, is rethrown as
                // SupplyTrackValidationException with its message and the original as inner
                // exception.
                throw new SupplyTrackValidationException(ex.Message, ex);
            }
        }

        //WBM-2736 - Metodo para insertar prepackinglist
        public int InsertPrepackingList(MLDPrePackingList param)
        {
            // No mapper is assigned, so the insert runs outside this object's transaction; loadXML
            // treats a returned id above zero as success.
            PrePackingListDAL oDAL = new PrePackingListDAL();
            return oDAL.InsertPrePackingList(param);
        }

        /// <summary>
        /// load data XML process
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="objLoginInfo"></param>
        /// <param name="idLogWebService"></param>
        /// <param name="objWSTransferParam"></param>
        /// <returns></returns>
        public XmlDocument loadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // Works on a copy of the input so log results can be added to it and returned without
            // changing the caller's document.
            XmlDocument xmlDocSource = new XmlDocument();
            xmlDocSource.LoadXml(xmlDoc.InnerXml);

            XmlNode PrePackingListNode;
            XmlNode ItemNode;
            bool ErrorFlag = false;

            
            // The typed model is parsed from the same XML text, so its groups line up with the raw
            // PrePackingList elements walked below.
            XmlV2Class.Pre_Packing_List.Pre_Packing_List oM = XmlV2Class.Pre_Packing_List.Pre_Packing_List.LoadFromString(xmlDoc.InnerXml);

            // PrePackingListNode is the raw-XML cursor; it starts at the first PrePackingList
            // element and moves to its next sibling after each group, staying level with the typed
            // loop.
            PrePackingListNode = xmlDocSource.SelectSingleNode("descendant::PrePackingList");

            // Only the first PrePackingLists element of the model is imported.
            XmlV2Class.Pre_Packing_List.PrePackingListsType prepackinglist = oM.PrePackingLists.First;          
            foreach (XmlV2Class.Pre_Packing_List.PrePackingList group in prepackinglist.PrePackingList2)
            {
                try
                {
                    MLDPrePackingList poprepacking = new MLDPrePackingList();
                    
                    // Closed, creation date and number are copied from the group; CreatedDate is
                    // formatted and parsed again with the current culture.
                    poprepacking.Closed = group.Closed.Value;
                    poprepacking.CreationDate = DateTime.Parse(group.CreatedDate.Value.ToString());
                    poprepacking.PrePackingListNumber = group.Number.Value;
                    // obtiene identificador de la entidad relacionada
                    SupplyTrack.Objects.Entidad entidadFinder = new SupplyTrack.Objects.Entidad();
                    // The group's company number decides which company the list belongs to; an
                    // unknown number skips the whole group.
                    entidadFinder.NumeroEntidad = group.Company.First.CompanyNumber.Value;
                    EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
                    SupplyTrack.Objects.Entidad entidadEncontrada = entidadBLL.SelectEntityByEntidadCompany(entidadFinder);
                    if (entidadEncontrada != null)
                    {

                        poprepacking.IdCompany = entidadEncontrada.IdEntidad;
                        // The list is inserted before its items are checked, so it is stored even
                        // when some of its items later fail validation.
                        int PrepackingId = InsertPrepackingList(poprepacking);
                        //Actualizar las fechas de la transferencia, para no volverla a transferir en la próxima iteración
                        poprepacking.LastTransference = DateTime.Now;
                        // Runs whenever the company was found, whatever id the insert returned.
                        UpdateLastTransference(poprepacking);


                        // Items are imported only when the insert produced a positive id.
                        if (PrepackingId > 0)
                        {
                            foreach (XmlV2Class.Pre_Packing_List.PrePackingListItem itemType in group.Items.First.Item)
                            {
                                PrePackingListDetail prepackingdetail = new PrePackingListDetail();
                                prepackingdetail.IdPrePackingList = PrepackingId;
                                // Both quantities come straight from the item; the references
                                // below are optional and fill in ids only when they resolve.
                                prepackingdetail.CantidadUMP = itemType.PUMQuantity.Value;
                                prepackingdetail.CantidadsinEmpaque = itemType.UnpackagedQuantity.Value;
                                ItemNode = PrePackingListNode.SelectSingleNode("descendant::Item");
                                if (itemType.PurchaseInvoiceItem.Exists)
                                {
                                    // An invoice item that resolves to a positive id sets
                                    // IdInvoiceDetail; otherwise the failure is logged when a log
                                    // id was given.
                                    int IdInvoiceOrderItem = ValidatePurchaceInvoiceItem(itemType.PurchaseInvoiceItem.First, objLoginInfo, poprepacking.IdCompany);

                                    if (IdInvoiceOrderItem > 0)
                                        prepackingdetail.IdInvoiceDetail = IdInvoiceOrderItem;
                                    else
                                    {
                                        // With idLogWebService zero an unresolved reference is not
                                        // logged and sets no error flag, so the detail is still
                                        // inserted without that id.
                                        if (idLogWebService != 0)
                                        {
                                            ItemNode = WebServiceClass.AddLogResult(xmlDocSource, ItemNode, Resources.LogMessages.WS_InvoiceOrderItem_Invalid, idLogWebService, objLoginInfo);
                                            ErrorFlag = true;
                                            // The error is also flagged on the transfer parameter,
                                            // so the caller learns that some item was rejected.
                                            objWSTransferParam.ErrorFlag = true;
                                        }
                                    }
                                }
                                if (itemType.PurchaseOrderItem.Exists)
                                {
                                    // Resolves the purchase order item through
                                    // ValidatePurchaserOrderItem; a positive id sets
                                    // IdDetalleOrden.
                                    int IdOrderItem = ValidatePurchaserOrderItem(itemType.PurchaseOrderItem.First, objLoginInfo, poprepacking.IdCompany);
                                    if (IdOrderItem > 0)
                                        prepackingdetail.IdDetalleOrden = IdOrderItem;
                                    else
                                    {
                                        if (idLogWebService != 0)
                                        {
                                            ItemNode = WebServiceClass.AddLogResult(xmlDocSource, ItemNode, Resources.LogMessages.WS_PurchaserOrdeItem_invalid, idLogWebService, objLoginInfo);
                                            ErrorFlag = true;
                                            objWSTransferParam.ErrorFlag = true;
                                        }
                                    }
                                }
                                if (itemType.ReleaseOrderItem.Exists)
                                {
                                    // Resolves the release item through ValidateReleaseOrderItem;
                                    // a positive id sets IdReleaseDetail.
                                    int idReleaseOrderItem = ValidateReleaseOrderItem(itemType.ReleaseOrderItem.First, objLoginInfo);
                                   
                                    if (idReleaseOrderItem > 0)
                                        prepackingdetail.IdReleaseDetail = idReleaseOrderItem;
                                    else
                                    {
                                        if (idLogWebService != 0)
                                        {
                                            ItemNode = WebServiceClass.AddLogResult(xmlDocSource, ItemNode, Resources.LogMessages.WS_ReleaseOrderItem_Invalid, idLogWebService, objLoginInfo);
                                            ErrorFlag = true;
                                            objWSTransferParam.ErrorFlag = true;
                                        }
                                    }
                                }

                                // A detail is inserted only when no reference error has been
                                // flagged.
                                if (!ErrorFlag)
                                {
                                    PrePackingListDetailBLL prePackingListDetailBLL = new PrePackingListDetailBLL(objLoginInfo);
                                    int idMDLinvoice = prePackingListDetailBLL.Insert(prepackingdetail);
                                }
                                ItemNode = ItemNode.NextSibling;
                            }
                        }
                    }
                    else
                    {
                        if (idLogWebService != 0)
                        {
                            //Se inserta el log del proceso y se obtiene nuevamente el XML
                            PrePackingListNode = WebServiceClass.AddLogResult(xmlDocSource, PrePackingListNode, Resources.LogMessages.CompanyNumberNotValid, idLogWebService, objLoginInfo);
                        }
                    }
                    // se continua con el registro que selecciiono el nodo
                    PrePackingListNode = PrePackingListNode.NextSibling;
                }
                catch (Exception ex)
                {
                    // The error text adds a resource message with #PACKINGNUMBER# replaced by the
                    // failing group's number. The error is logged and rethrown, so later groups
                    // are not processed and earlier groups are not undone here.
                    SupplyTrackUnhandledException objEx = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionPrePackingList.Replace("#PACKINGNUMBER#", group.Number.Value), ex);
                    ErrorLogBLL.InsertErrorLog(objEx, this.li);
                    throw objEx;
                }

            }
            // Returns the working copy, including every log entry added during the import.
            return xmlDocSource;

        }

        /// <summary>
        /// Turns a purchase order item reference into the matching purchase order detail id. It
        /// rebuilds the order and detail from the XML, resolves units of measure, the part, the
        /// supplier and the company, then looks up the order and its detail. Any lookup that finds
        /// nothing leaves the result at -1.
        /// </summary>
        public int ValidatePurchaserOrderItem(XmlV2Class.Pre_Packing_List.Purchase_Order_Item_Reference  POitem, LoginInfo objLoginInfo, int IdCompany)
        {
            int idOrderItem = -1;
            bool SkipSearch = false;
            //se parsean los datos del objeto orden compra
            OrdenCompra ordenCompraAParsear = new OrdenCompra();

            // Both nullable layers are unwrapped with Value, so a missing delivery date throws.
            DateTime deliveryDate = POitem.Purcharse_Order_Item.First.DeliveryDate.First.Value.Value;

            // The time of day is dropped so the order is matched on its delivery date alone.
            ordenCompraAParsear.FechaEntrega = new DateTime(deliveryDate.Year, deliveryDate.Month, deliveryDate.Day, 0, 0, 0);
            ordenCompraAParsear.NumeroOrden = POitem.Purcharse_Order_Item.First.OrderNumber.First.Value;

            OrdenDetalle detalleOrden = new OrdenDetalle();
            // int.Parse throws a FormatException for a non-numeric item value.
            detalleOrden.Item = int.Parse(POitem.Purcharse_Order_Item.First.Item.Value);
            detalleOrden.PrecioUnitario = POitem.Purcharse_Order_Item.First.UnitPrice.First.Value;
            detalleOrden.CantidadUMC = POitem.Purcharse_Order_Item.First.CUMQuantity.First.Value;
            detalleOrden.CantidadUMP = POitem.Purcharse_Order_Item.First.PUMQuantity.First.Value;

            Catalogo umcEntidad = new Catalogo();
            Catalogo umpEntidad = new Catalogo();
            // Both units of measure use catalog domain 15, as the inline comment notes.
            umcEntidad.IdDominio = 15;//idunidadmedida;
            umpEntidad.IdDominio = 15;//idunidadmedida; 

            umcEntidad.Name = POitem.Purcharse_Order_Item.First.CUM.First.Name.Value;
            umpEntidad.Name = POitem.Purcharse_Order_Item.First.PUM.First.Name.Value;

            // A unit with a non-empty type is looked up in catalog domain 67, and that entry's
            // StringVar1 is stored in the unit's StringVar4 before the unit is resolved.
            if (POitem.Purcharse_Order_Item.First.CUM.First.Type2.Value != "")
            {
                Catalogo catalogo = new Catalogo();
                CatalogoBLL businessCatalogo = new CatalogoBLL(li);
                catalogo.Name = POitem.Purcharse_Order_Item.First.CUM.First.Type2.Value;
                catalogo.IdDominio = 67;
                // el valor que esta en la base de datos es un numero entonces se cambia
                Catalogo universalType = businessCatalogo.SelectCatalogTypeMeasureUnit(catalogo);
                umcEntidad.StringVar4 = universalType.StringVar1;
            }
            if (POitem.Purcharse_Order_Item.First.PUM.First.Type2.Value != "")
            {
                Catalogo catalogo = new Catalogo();
                CatalogoBLL businessCatalogo = new CatalogoBLL(li);
                catalogo.Name = POitem.Purcharse_Order_Item.First.PUM.First.Type2.Value;
                catalogo.IdDominio = 67;
                // el valor que esta en la base de datos es un numero entonces se cambia
                Catalogo universalType = businessCatalogo.SelectCatalogTypeMeasureUnit(catalogo);
                umpEntidad.StringVar4 = universalType.StringVar1;
            }
            //se busca si ya existen las unidades de medida
            CatalogoBLL businessCatalogows = new CatalogoBLL(objLoginInfo);

            // Each unit is resolved to an id by SelectUMinsertUpdate, and both ids go onto the
            // order detail used in the final lookup.
            int IdumcEntidad = businessCatalogows.SelectUMinsertUpdate(umcEntidad);
            int IdumpEntidad = businessCatalogows.SelectUMinsertUpdate(umpEntidad);
            //se guardan los ids en la entidad a guardar
            detalleOrden.IdUMC = IdumcEntidad;
            detalleOrden.IdUMP = IdumpEntidad;

            //Buscar el Id del parte
            ParteModeloFinder busquedaNumeroParte = new ParteModeloFinder();
            // The part is searched within the IdCompany passed in, which loadXML sets to the
            // pre-packing list's company.
            busquedaNumeroParte.IdCompania = IdCompany;
            busquedaNumeroParte.NumeroParteCompania = POitem.Purcharse_Order_Item.First.PartModel2.First.CompanyPartNumber.First.Value;
            ParteBLL parteBll = new ParteBLL(objLoginInfo);
            IList<Parte> listadoDetalle = parteBll.SelectPartXNumber(busquedaNumeroParte);
            if (listadoDetalle.Count > 0)
            {
                // When several parts match, the first one returned is used.
                detalleOrden.IdParte = listadoDetalle[0].IdParte;
            }
            else
            {
                SkipSearch = true;
            }

            //Buscar el Id Del Proveedor por el numero de proveedor
            SupplyTrack.Objects.EntidadFinder proveedorFinder = new SupplyTrack.Objects.EntidadFinder();
            proveedorFinder.NumeroEntidad = POitem.Purcharse_Order_Item.First.SupplierNumber.First.Value;
            ProveedorBLL proveedorBLL = new ProveedorBLL(objLoginInfo);
            // The supplier is matched by its number; the first match's entity id filters the order
            // search.
            IList<Proveedor> proveedorEncontrado = proveedorBLL.SelectSupplierByNumber(proveedorFinder);
            if (proveedorEncontrado.Count > 0)
            {
                ordenCompraAParsear.IdProveedor = proveedorEncontrado[0].IdEntidad;
            }
            else
                SkipSearch = true;
            
            //se busca la entidad por su numero
            EntidadBLL entiBusiness = new EntidadBLL(objLoginInfo);
            SupplyTrack.Objects.EntidadFinder finder = new SupplyTrack.Objects.EntidadFinder();
            finder.NumeroEntidad = POitem.Purcharse_Order_Item.First.CompanyNumber.First.Value;
            // The company comes from the item's own company number, which may differ from the
            // IdCompany used for the part.
            Entidad companyEnc = entiBusiness.SelectEntityByNumber(finder);
            
            if (companyEnc != null)
            {//idcompany
                ordenCompraAParsear.IdCompania = companyEnc.IdEntidad;
            }
            else
                SkipSearch = true;


            //Sigue el PartesXordenCompra
            if (!SkipSearch)
            {
                OrdenCompraBLL ordenBLL = new OrdenCompraBLL(objLoginInfo);
                SupplyTrack.Objects.OrdenCompra ordenCompraEncontrada = ordenBLL.SelectNumOrdenCompanySupplier(ordenCompraAParsear);
                if (ordenCompraEncontrada != null)
                {
                    detalleOrden.IdOrden = ordenCompraEncontrada.IdOrden;
                    OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(objLoginInfo);
                    // The detail is matched on order id, item, part, prices, quantities and units
                    // from the XML.
                    SupplyTrack.Objects.OrdenDetalle ordenDetEncontrada = ordenDetalleBLL.SelectByOrdenItemParte(detalleOrden);
                    if (ordenDetEncontrada != null)
                    {
                        idOrderItem = ordenDetEncontrada.IdPartesXOrdenCompra;
                    }
                    else
                        SkipSearch = true;
                }
                else
                    SkipSearch = true;
            }
            return idOrderItem;
        }
        /// <summary>
        /// validate Release Order Item
        /// </summary>
        /// <param name="ROitem"></param>
        /// <param name="objLoginInfo"></param>
        /// <returns></returns>
        public int ValidateReleaseOrderItem(XmlV2Class.Pre_Packing_List.Release_ItemReference ROitem, LoginInfo objLoginInfo)
        {
            // Turns a release item reference into a release detail id by chaining company, order,
            // order detail, release and release detail lookups; any step that finds nothing leaves
            // the result at -1.
            int idReleaseItem = -1;
            bool SkipSearch = false;

            Release ReleaseAParsear = new Release();
            ReleaseAParsear.Number = ROitem.ReleaseNumber.Value;

            ReleaseDetail ReleaseDetailAparaser = new ReleaseDetail();
            // Quantity, accumulated quantity and date fill the release detail used as the final
            // lookup filter.
            ReleaseDetailAparaser.Quantity = ROitem.Release_Item2.First.Quantity.First.Value;
            ReleaseDetailAparaser.Accumulated = ROitem.Release_Item2.First.Accumulated.First.Value;
            // Nested nullable values are unwrapped with Value, so a missing date throws.
            ReleaseDetailAparaser.Date = ROitem.Release_Item2.First.Date.First.Value.Value;

            //se busca la entidad por su numero, que en este caso es la compañia

            EntidadBLL entiBusiness = new EntidadBLL(objLoginInfo);
            SupplyTrack.Objects.EntidadFinder finder = new SupplyTrack.Objects.EntidadFinder();
            finder.NumeroEntidad = ROitem.CompanyNumber.Value;
            // The company is found by the reference's company number; without it nothing else is
            // searched.
            Entidad companyEnc = entiBusiness.SelectEntityByNumber(finder);

            if (companyEnc != null)
            {//idcompany
                ReleaseAParsear.IdCompany = companyEnc.IdEntidad;
            }
            else
                SkipSearch = true;

            //Buscar el Id De la orden por numero
            if (!SkipSearch)
            {
                OrdenCompraFinder oc_finder = new OrdenCompraFinder();
                OrdenCompraBLL ocBLL = new OrdenCompraBLL(objLoginInfo);
                oc_finder.NumeroOrden = ROitem.OrderNumber.Value;
                oc_finder.IdCompania = companyEnc.IdEntidad;
                // The order is found by number within that company; only the first match is used.
                IList<OrdenCompra> ocEncontrada = ocBLL.SelectOrdenCompraByCompany(oc_finder);

                if (ocEncontrada.Count > 0)
                {
                    OrdenDetalleBLL orderDetBLL = new OrdenDetalleBLL(objLoginInfo);
                    OrdenDetalleFinder orderDetFinder = new OrdenDetalleFinder();
                    // The item value goes through ToString and int.Parse, so non-numeric text
                    // throws a FormatException.
                    orderDetFinder.Item = int.Parse(ROitem.Item.Value.ToString());
                    orderDetFinder.IdOrden = ocEncontrada[0].IdOrden;
                    IList<OrdenDetalle> ordenDetEncontrados = orderDetBLL.SelectByItem(orderDetFinder);
                    if (ordenDetEncontrados.Count > 0)
                    {
                        ReleaseAParsear.IdOrderDetail = ordenDetEncontrados[0].IdPartesXOrdenCompra;
                        ReleaseBLL relBll = new ReleaseBLL(objLoginInfo);
                        // The release is matched by its number, company and the order detail found
                        // above.
                        Release relEncontrado = relBll.SelectReleaseByNumberCompanyOrder(ReleaseAParsear);
                        if (relEncontrado != null)
                        {
                            ReleaseDetailAparaser.IdRelease = relEncontrado.IdRelease;
                            ReleaseDetailBLL relDetbll = new ReleaseDetailBLL(objLoginInfo);
                            // The final lookup matches the release detail by release id and the
                            // date, quantity and accumulated values from the XML.
                            ReleaseDetail RelationDetEncontrada = relDetbll.SelectReleaseDetailByReleaseDate(ReleaseDetailAparaser);
                            if (RelationDetEncontrada != null)
                                idReleaseItem = RelationDetEncontrada.IdReleaseDetail;
                        }

                    }
                }
            }
            return idReleaseItem;
        }

        /// <summary>
        /// validate Purchace Invoice Item
        /// </summary>
        /// <param name="PIitem"></param>
        /// <param name="objLoginInfo"></param>
        /// <param name="IdCompany"></param>
        /// <returns>Id the PurchaseInvoiceMaterialItem found</returns>
        public int ValidatePurchaceInvoiceItem(XmlV2Class.Pre_Packing_List.PurchaseInvoiceMaterialItemReference PIitem, LoginInfo objLoginInfo, int IdCompany)
        {
            // Rebuilds an invoice detail from the XML reference: item, price, quantities, amounts,
            // units of measure, part and invoice. It then looks up the matching purchase invoice
            // detail.
            bool SkipSearch = false;
            int iPurchaseInvoiceMaterialItem = -1;
            //Invoice
            FacturaDetalleCompra DetalleFactura = new FacturaDetalleCompra();
            // int.Parse throws a FormatException for a non-numeric item value.
            DetalleFactura.Item = int.Parse(PIitem.PurchaseInvoiceMaterialItem2.First.Item.Value);
            DetalleFactura.PrecioUnitario = PIitem.PurchaseInvoiceMaterialItem2.First.UnitaryPrice.Value;
            DetalleFactura.CantidadUMC = PIitem.PurchaseInvoiceMaterialItem2.First.CUMQuantity.Value;
            DetalleFactura.CantidadUMP = PIitem.PurchaseInvoiceMaterialItem2.First.PUMQuantity.Value;
            DetalleFactura.Importe = PIitem.PurchaseInvoiceMaterialItem2.First.Amount.Value;
            DetalleFactura.Total = PIitem.PurchaseInvoiceMaterialItem2.First.Total.Value;
            //UMEntidad
            Catalogo umcEntidad = new Catalogo();
            Catalogo umpEntidad = new Catalogo();
            // Units are resolved exactly as in ValidatePurchaserOrderItem: domain 15 for the unit,
            // and domain 67 for its type when the type is non-empty.
            umcEntidad.IdDominio = 15;//idunidadmedida;
            umpEntidad.IdDominio = 15;//idunidadmedida; 

            umcEntidad.Name = PIitem.PurchaseInvoiceMaterialItem2.First.CUM.First.Name.Value;
            umpEntidad.Name = PIitem.PurchaseInvoiceMaterialItem2.First.PUM.First.Name.Value;

            if (PIitem.PurchaseInvoiceMaterialItem2.First.CUM.First.Type2.Value != "")
            {
                Catalogo catalogo = new Catalogo();
                CatalogoBLL businessCatalogo = new CatalogoBLL(li);
                catalogo.Name = PIitem.PurchaseInvoiceMaterialItem2.First.CUM.First.Type2.Value;
                catalogo.IdDominio = 67;
                Catalogo universalType = businessCatalogo.SelectCatalogTypeMeasureUnit(catalogo);
                umcEntidad.StringVar4 = universalType.StringVar1;
            }
            if (PIitem.PurchaseInvoiceMaterialItem2.First.PUM.First.Type2.Value != "")
            {
                Catalogo catalogo = new Catalogo();
                CatalogoBLL businessCatalogo = new CatalogoBLL(li);
                catalogo.Name = PIitem.PurchaseInvoiceMaterialItem2.First.PUM.First.Type2.Value;
                catalogo.IdDominio = 67;
                Catalogo universalType = businessCatalogo.SelectCatalogTypeMeasureUnit(catalogo);
                umpEntidad.StringVar4 = universalType.StringVar1;
            }
            //se busca si ya existen las unidades de medida
            CatalogoBLL businessCatalogows = new CatalogoBLL(objLoginInfo);

            int IdumcEntidad = businessCatalogows.SelectUMinsertUpdate(umcEntidad);
            int IdumpEntidad = businessCatalogows.SelectUMinsertUpdate(umpEntidad);
            //se guardan los ids en la entidad a guardar
            DetalleFactura.IdUMC = IdumcEntidad;
            DetalleFactura.IdUMP = IdumpEntidad;

            //Encontrar el IdParte
            //Buscar el Id del parte
            ParteModeloFinder busquedaNumeroParte = new ParteModeloFinder();
            // The part is searched within the given company and the first match is used.
            busquedaNumeroParte.IdCompania = IdCompany;
            busquedaNumeroParte.NumeroParteCompania = PIitem.PurchaseInvoiceMaterialItem2.First.PartModel2.First.CompanyPartNumber.First.Value;
            ParteBLL parteBll = new ParteBLL(objLoginInfo);
            IList<Parte> listadoDetalle = parteBll.SelectPartXNumber(busquedaNumeroParte);
            if (listadoDetalle.Count > 0)
            {
                DetalleFactura.IdParte = listadoDetalle[0].IdParte;
            }
            else
            {
                SkipSearch = true;
            }

            //Find the Id Invoice by Company and Number Invoice.
            FacturaBLL facturaBLL = new FacturaBLL(objLoginInfo);
            // The invoice is looked up by number alone, without a company filter.
            Factura facturaFound = facturaBLL.SelectfacturaByNumber(PIitem.PurchaseInvoiceMaterialItem2.First.InvoiceNumber.Value);
            
            // When no invoice matches, IdFactura keeps its default value in the lookup below.
            if (facturaFound != null)
                DetalleFactura.IdFactura = facturaFound.IdFactura;           

            //find Item count
            FacturaDetalleCompraBLL FacturaDetelleFacCompbll = new FacturaDetalleCompraBLL(objLoginInfo);
            // The lookup uses every field set above on DetalleFactura.
            FacturaDetalleCompra FacDetCompEncontrada = FacturaDetelleFacCompbll.SelectFacturaDetalleCompraValidate(DetalleFactura);
        
            return iPurchaseInvoiceMaterialItem;
        }

        /// <summary>
        /// Stores the LastTransference value of the given list through the DAL on the shared
        /// mapper, without opening a transaction here.
        /// </summary>
        private void UpdateLastTransference(MLDPrePackingList prePackingListDocument)
        {
            PrePackingListDAL prePackingListDAL = new PrePackingListDAL();
            prePackingListDAL.Map = mapper;

            try
            {
                prePackingListDAL.UpdateLastTransference(prePackingListDocument);
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception whose text names the DAL method and ends with the
                // original message.
                throw new Exception("Error - Tier:DAL; Location:PrePackingList.cs; Class:PrePackingListDAL.cs; Method:UpdateLastTransference;" + "\n" + ex.Message);
            }
        }    
        
    }    
 }
