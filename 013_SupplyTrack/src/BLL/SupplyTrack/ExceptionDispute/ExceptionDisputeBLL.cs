/*
 * Records disputes against exceptions and resolves them: a review request inserts a dispute, and a
 * rejection or approval updates the active dispute. Each step then sends email notifications.
 * SendNotification reads the company's notification settings for module "ED" to build a
 * comma-delimited list of actor codes. It resolves those codes to recipients and calls SendMail
 * once per recipient. SendMail turns the dispute's exception data into an XML document, localizes
 * dates and flags, and sends it through the XSLT template. It also logs each send. The public
 * workflow methods read login data from the web session, while the notification helpers use the
 * base class's li.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;
using System.Configuration;
using System.ComponentModel;
using System.Resources;
using System.Globalization;
using Brimelor.Logic;

namespace SupplyTrack.BLL
{
    public class ExceptionDisputeBLL : GenericBLL<ExceptionDispute, ExceptionDisputeDAL, int, ExceptionDisputeFinder>
    {

        // Path to the corresponding xslt.
        protected string XSL { get { return HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/ExceptionDisputeNotification.xslt"); } }

        #region Constructor

        /// <summary>
        /// Initialize the BLL.
        /// </summary>
        /// <param name="loginInfo">Login information used for opening connection.</param>
        public ExceptionDisputeBLL(LoginInfo loginInfo)
            : base(loginInfo)
        { }

        #endregion

        #region Methods
        /// <summary>
        /// Inserts a new dispute for the exception and returns the generated identifier. It then
        /// notifies the configured actors with action "Generar", so a failure while notifying
        /// surfaces as an exception even though the row was already inserted.
        /// </summary>
        public int RequestReview(int idException, String Reason)
        {
            LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            ExceptionDispute exDis = new ExceptionDispute();
            Int32 idtoret = -1;

            try
            {
                exDis.IdException = idException;
                // Reasons longer than 200 characters are cut to their first 200, so a
                // 250-character reason is stored as characters 0 to 199. A null reason throws here
                // and ends up wrapped as an unhandled exception.
                exDis.Reason = (Reason.Length > 200 ? Reason.Substring(0, 200) : Reason);
                exDis.IdCompany = loginInfo.IdCompany;
                exDis.Requester = loginInfo.Login;
                idtoret = Insert(exDis);

                SendNotification(idtoret, "Generar");
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // SupplyTrackException passes through unchanged; any other failure is wrapped with
                // the connection, the user's login and the current request URL.
                throw new SupplyTrackUnhandledException(ex, Connection, loginInfo.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return idtoret;
        }

        /// <summary>
        /// Records the rejection comment and reviewer on the exception's dispute, then notifies the
        /// actors with action "Cancelar". The review comment follows the same 200-character cut as
        /// the request reason.
        /// </summary>
        public int RejectDispute(int idException, String RejectionComment)
        {
            LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            ExceptionDispute exDis = new ExceptionDispute();
            Int32 idtoret = -1;

            try
            {
                exDis.IdException = idException;
                exDis.ReviewComment = (RejectionComment.Length > 200 ? RejectionComment.Substring(0, 200) : RejectionComment);
                exDis.IdCompany = loginInfo.IdCompany;
                exDis.ReviewedBy = loginInfo.Login;
                // The stored active dispute is fetched before the rejection update, and its
                // IdExceptionDispute is the identifier the notification is built for.
                ExceptionDispute exDisputeToBD = SelectExceptionDisputeActive(idException);

                UpdateWithRejection(exDis);

                SendNotification(exDisputeToBD.IdExceptionDispute, "Cancelar");
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, Connection, loginInfo.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return idtoret;
        }

        /// <summary>
        /// Returns false without sending anything when no notifiable actor remains after the SCL
        /// code is removed. Otherwise it sends one mail per actor returned by
        /// SelectNotificationActorDispute and returns true.
        /// </summary>
        public Boolean SendNotification(int idExceptionDispute, string action)
        {
            ConfigurationNotificationBLL bllconfnoti = new ConfigurationNotificationBLL(this.li);
            ConfigurationNotification finderconfnoti = new ConfigurationNotification();
            IList<ConfigurationNotification> listconfnoti;
            String module = "ED";

            NotificationActorBLL bllnotiact = new NotificationActorBLL(this.li);
            IList<NotificationActor> notifActors;
            NotificationParam param = new NotificationParam();

            finderconfnoti.IdCompany = this.li.IdCompany;
            finderconfnoti.Modulo = module;
            listconfnoti = bllconfnoti.Select(finderconfnoti);

            String ns = ",";
            // Builds a comma-wrapped list of actor codes. For example, one setting with actor X,
            // one with actor SCL and two personalized ones give ",X,SCL,PER,", because PER is
            // added only once.
            foreach (ConfigurationNotification conf in listconfnoti)
            {
                if (!conf.Personalizada)
                    ns += conf.Actor + ",";
                else
                    if (!ns.Contains(",PER,")) ns += "PER,";
            }

            // SCL is not a recipient. Its presence only turns on reading confirmation for every
            // mail, so it is removed: ",X,SCL,PER," becomes ",X,PER,", and a list holding only SCL
            // becomes "," and stops here.
            bool scc = ns.Contains(",SCL,");
            ns = ns.Replace("SCL,", string.Empty);
            if (ns == ",")
                return false;
            param = new NotificationParam(idExceptionDispute, ns, module, this.li.Login, this.li.IdCompany, string.Empty);
            // The cleaned code list, module, login and company are packed into NotificationParam
            // to look up the concrete recipients with their email and language.
            notifActors = bllnotiact.SelectNotificationActorDispute(param);
            foreach (NotificationActor notiAct in notifActors)
                SendMail(idExceptionDispute, notiAct.Email, notiAct.NotificationLanguage, scc, action, module);


            return true;
        }

        private void SendMail(int idExceptionDispute, string recipients, string language, bool readingConfirmation, string action, string module)
        {

            // Two-letter codes are widened to a specific culture, "es" to "es-MX" and "en" to
            // "en-US"; other values go to CreateSpecificCulture unchanged. The culture drives the
            // query, the date formats and the resource strings.
            if (language.Equals("es")) language += "-MX";
            if (language.Equals("en")) language += "-US";
            const string ROOT_ELEMENT_NAME = "NewDataSet";
            ExceptionTrackBLL bllextraj = new ExceptionTrackBLL(this.li);
            IList<ExceptionTrack> listextraj;
            ExceptionTrackFinder findextraj = new ExceptionTrackFinder();
            findextraj.Compania = this.li.IdCompany;
            findextraj.Culture = language;
            findextraj.IdExceptionDispute = idExceptionDispute;
            findextraj.User = this.li.Login;

            listextraj = bllextraj.SelectExceptionForDisputeNotification(findextraj);
            // The exception rows become a DataTable named "Table" inside a DataSet, so each row
            // appears as a Table element under the dataset root that the template and the XPath
            // queries below expect.
            DataTable table = Objects.CollectionHelper.ConvertTo<ExceptionTrack>(listextraj);
            DataSet data = new DataSet();
            data.Tables.Add(table);
            data.Tables[0].TableName = "Table";
            data.EnforceConstraints = false;
            XmlDataDocument xmlDataDocument = new XmlDataDocument(data);

            // Only the first Table element receives the site URL and the Action value, so the
            // template must read them from the first row.
            XmlNode root = xmlDataDocument.SelectSingleNode("//Table");

            XmlElement elemento = xmlDataDocument.CreateElement("URLSitio");
            elemento.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            root.AppendChild(elemento);

            elemento = xmlDataDocument.CreateElement("URLSitioEstilo");
            elemento.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            root.AppendChild(elemento);

            elemento = xmlDataDocument.CreateElement("Action");
            elemento.InnerText = action;
            root.AppendChild(elemento);

            CultureInfo theCultureInfo = CultureInfo.CreateSpecificCulture(language);
            XmlNode xNode;
            xNode = xmlDataDocument.SelectSingleNode(ROOT_ELEMENT_NAME + "//Fecha");
            // Each date node found first is rewritten as a long date ("D") in the recipient's
            // culture. A missing node or a text that is not a date throws here.
            xNode.InnerText = Convert.ToDateTime(xNode.InnerText).ToString("D", theCultureInfo);
            xNode = xmlDataDocument.SelectSingleNode(ROOT_ELEMENT_NAME + "//CreationDate");
            xNode.InnerText = Convert.ToDateTime(xNode.InnerText).ToString("D", theCultureInfo);
            xNode = xmlDataDocument.SelectSingleNode(ROOT_ELEMENT_NAME + "//ReviewingDate");
            xNode.InnerText = Convert.ToDateTime(xNode.InnerText).ToString("D", theCultureInfo);

            xNode = xmlDataDocument.SelectSingleNode(ROOT_ELEMENT_NAME + "//Critico");
            // The critical flag, stored as "true" or "false", is replaced by the localized "Si" or
            // "No" resource text.
            xNode.InnerText = (bool.Parse(xNode.InnerText)) ? Resources.SupplyTrack.ResourceManager.GetString("Si", theCultureInfo) : Resources.SupplyTrack.ResourceManager.GetString("No", theCultureInfo);


            String subject = Resources.SupplyTrack.ResourceManager.GetString("ExceptionDisputeNotification", theCultureInfo);
            SupplyTrack.Objects.Settings tmpSett = getSettingsObject();
            // When a settings row exists for the company, its PreSubjectText and a space are put
            // in front of the localized subject.
            subject = subject.Insert(0, (tmpSett != null) ? tmpSett.PreSubjectText + " " : string.Empty);

            // The recipient address goes through GetNotificationsCopyByEmail before sending. The
            // send result, subject and raw recipient are then logged against the dispute, using
            // the first row's UserEmail as the sender.
            var sentEmail = clsNotificaciones.EnviarNotificacion(GetNotificationsCopyByEmail(recipients), subject, xmlDataDocument, XSL, language, readingConfirmation, language, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"], ref messageExeption, ref correosExeption);
            //Esto se delimito para guardar en la BITACORA_NOTIFICACIONES
            clsNotificaciones.AplicarBitacoraNotificaciones(Connection, module, idExceptionDispute, this.login, data.Tables[0].Rows[0]["UserEmail"].ToString(), subject, sentEmail, recipients);

        }

        /// <summary>
        /// Returns the first Settings row for the current company, or null when there is none. It
        /// goes through the generic Select of the settings BLL by casting to its GenericBLL base.
        /// </summary>
        private SupplyTrack.Objects.Settings getSettingsObject()
        {
            SettingsBLL tmpBLL = new SettingsBLL(new SupplyTrack.Objects.LoginInfo());
            SupplyTrack.Objects.Settings tmpObj = new SupplyTrack.Objects.Settings();
            IList<SupplyTrack.Objects.Settings> tmpList = new List<SupplyTrack.Objects.Settings>();

            tmpObj.IdCompany = li.IdCompany;

            tmpList = ((GenericBLL<SupplyTrack.Objects.Settings, SupplyTrack.DAL.SettingsDAL, int, SupplyTrack.Objects.Settings>)tmpBLL).Select(tmpObj);

            return (tmpList.Count > 0) ? tmpList[0] : null;
        }

        /// <summary>
        /// The three update methods share one pattern. Each runs a single DAL call inside its own
        /// transaction on the shared mapper, rolls back only if a session was started, and rethrows
        /// the original exception.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateWithRejection(ExceptionDispute exDis)
        {
            ExceptionDisputeDAL dal = new ExceptionDisputeDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dal.UpdateWithRejection(exDis);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateWithApproval(ExceptionDispute exDis)
        {
            ExceptionDisputeDAL dal = new ExceptionDisputeDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dal.UpdateWithApproval(exDis);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }

        }

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateSolvedExceptionDispute(ExceptionDispute exDis)
        {
            ExceptionDisputeDAL dal = new ExceptionDisputeDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dal.UpdateSolvedExceptionDispute(exDis);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Returns whatever the DAL finds as the exception's active dispute. No transaction is
        /// opened; the rollback only matters if one is already running.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ExceptionDispute SelectExceptionDisputeActive(Int32 idException)
        {
            ExceptionDisputeDAL dal = new ExceptionDisputeDAL();
            dal.Map = mapper;
            ExceptionDispute obj;

            try
            {
                obj = dal.SelectExceptionDisputeActive(idException);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return obj;
        }


        /// <summary>
        /// Approves the dispute and then rewrites the exception's cause, factor actor, entity, user
        /// and critical flag. Notifications use action "Modificar". Both updates run in separate
        /// transactions, so a failure in the second does not undo the first.
        /// </summary>
        public int ApproveDispute(int idException, String RejectionComment, int idCause, int idFactorActor, int idFactorEntity, String idFactorUser, Boolean critical)
        {
            LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            ExceptionDispute exDis = new ExceptionDispute();
            Int32 idtoret = -1;
            ExceptionTrack ext = new ExceptionTrack();
            ExceptionTrackBLL extBLL = new ExceptionTrackBLL(loginInfo);
            PunctuationEntidad pun = new PunctuationEntidad();
            PunctuationEntidadBLL punBLL = new PunctuationEntidadBLL(loginInfo);
            try
            {
                exDis.IdException = idException;
                exDis.ReviewComment = (RejectionComment.Length > 200 ? RejectionComment.Substring(0, 200) : RejectionComment);
                exDis.IdCompany = loginInfo.IdCompany;
                exDis.ReviewedBy = loginInfo.Login;

                ExceptionDispute exDisputeToBD = SelectExceptionDisputeActive(idException);
                // The stored dispute's Active value is carried onto the approval record so the
                // approval update writes it back unchanged.
                exDis.Active = exDisputeToBD.Active;
                UpdateWithApproval(exDis);
                ext = extBLL.Select(idException);
                ext.IdCausa = idCause;
                ext.IdFactorActor = idFactorActor;
                ext.IdFactorUser = idFactorUser;
                ext.IdFactorEntity = idFactorEntity;
                ext.Critico = critical;
                extBLL.Update(ext);

                // Notifications go out only when an active dispute was found.
                if (exDisputeToBD != null)
                    SendNotification(exDisputeToBD.IdExceptionDispute, "Modificar");
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, Connection, loginInfo.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return idtoret;
        }

        public IList<ExceptionDispute> SelectDisputebyException(ExceptionDisputeFinder finder)
        {
            ExceptionDisputeDAL dal = new ExceptionDisputeDAL();
            dal.Map = mapper;
            IList<ExceptionDispute> exd=new List<ExceptionDispute>();
            try
            {
                exd = dal.SelectDisputebyException(finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return exd;
        }

        /// <summary>
        /// Passes the dispute identifier to the DAL under the key "idDispute" and returns the
        /// document type text it finds.
        /// </summary>
        public String SelectDocumentType(int idDisp)
        {
            ExceptionDisputeDAL exdDal = new ExceptionDisputeDAL();
            Dictionary<string, Int32> filter = new Dictionary<string, Int32>();
            filter.Add("idDispute", idDisp);
        
            return exdDal.SelectDocumentTypebyIdDispute(filter);
        }
        #endregion
    }
}
