/*
 * Generic business-layer base that wraps a data-access class DAL for entity Obj, key Tipo and
 * filter Param. Each CRUD method builds a fresh DAL and hands it the IBatisNet mapper obtained in
 * the constructor. Write methods also open and commit a mapper transaction, or join one already
 * running, and roll back on failure. Alongside these are right checks against the login's rights
 * array, lookups of notification-copy addresses, thin wrappers over the notification sender that
 * capture its error text, and helpers for DataTable conversion, autocomplete filtering, truncation
 * and hex conversion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Reflection;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;

using IBatisNet.DataMapper;
using System.Linq;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Marked as a data object so designer data sources can bind to it, and the DataObjectMethod
    /// attributes below mark which overloads are the select, update and insert methods. DAL must
    /// derive from GenericDAL with the same type arguments and have a parameterless constructor,
    /// because every method calls new DAL().
    /// </summary>
    [DataObject(true)]
    public class GenericBLL<Obj,DAL,Tipo,Param> where DAL : GenericDAL<Obj, Tipo, Param>, new()
    {
        #region  Global Variables
        /// <summary>
        /// Shared IBatisNet mapper from Mapper.Instance(). Its IsSessionStarted state decides
        /// whether a write method opens its own transaction or joins one already started.
        /// </summary>
        protected ISqlMapper mapper;
        protected string culture;
        protected string login;
        protected int idCompany;
        /// <summary>
        /// Right names of the logged-in user, copied from LoginInfo. The Can* methods scan this
        /// array one entry at a time and throw if it is null.
        /// </summary>
        protected string[] rights;
        #endregion
        #region properties
        /// <summary>
        /// Hook run before each insert by Insert, InsertList, InsertFromWebService and
        /// InsertListFromWebService. In Insert and InsertFromWebService it runs before the try, so
        /// its exceptions pass through without a rollback or the "Insert Error" wrapping.
        /// </summary>
        protected virtual void beforeInsert(Obj obj)
        {
            //override me
            //is not abstract for compatibility
        }
        /// <summary>
        /// Returns the document unchanged and does nothing with the login info. It is virtual so a
        /// derived class can replace it.
        /// </summary>
        public virtual System.Xml.XmlDocument LoadXML(System.Xml.XmlDocument xmlDoc, SupplyTrack.Objects.LoginInfo objLoginInfo)
        {
            return xmlDoc;
        }

        protected string Connection
        {
            get { return ApplicationSettings.ConnectionString; }
        }
        /// <summary>
        /// Holds the error text written by the most recent EnviarNotificacion or
        /// EnviarNotificacionCritico call, which receives the backing field by ref.
        /// </summary>
        public string MessageExeption
        {
            get { return messageExeption; }
        }
        /// <summary>
        /// Second text field filled the same way by the notification sender through its ref
        /// parameter.
        /// </summary>
        public string CorreosExeption
        {
            get { return correosExeption; }
        }

        /// <summary>
        /// Right names compared by CanAccess, CanApply, CanAdd, CanApprove and CanSearch. They
        /// start empty and nothing in this class assigns them.
        /// </summary>
        protected string access = string.Empty;
        protected string apply = string.Empty;
        protected string add = string.Empty;
        protected string approve = string.Empty;
        protected string search = string.Empty;
        protected int openTransactions = 0;
        protected string messageExeption = string.Empty;
        protected string correosExeption = string.Empty;
        /// <summary>
        /// Overwritten in the constructor with the caller's LoginInfo, which derived classes read,
        /// for example for its full Culture.
        /// </summary>
        protected LoginInfo li = new LoginInfo();
        public int IdCompany { get { return idCompany; } }
        #endregion

        //PERMISOS:
        protected string ExportControl = string.Empty;
        /// <summary>
        /// Like ExportControl, this is compared against rights by its own check method,
        /// CanImportControl, and it starts empty.
        /// </summary>
        protected string ImportControl = string.Empty;

        //CONSTRUCTOR
        public GenericBLL(LoginInfo info)
        {
            // Keeps only the first two characters, so "es-MX" becomes "es". A one-character or
            // empty culture becomes empty, and a null culture throws.
            if (info.Culture.Length > 1)
                culture = info.Culture.Substring(0, 2);
            else
                culture = string.Empty;
            login = info.Login;
            idCompany = info.IdCompany;
            rights = info.Rights;
            li = info;
            // Every instance holds the same mapper singleton, so transaction state seen through
            // IsSessionStarted is shared by the BLL objects that use it.
            mapper = IBatisNet.DataMapper.Mapper.Instance();
        }

        #region NOTIFICACIONES POR COPIA
        /// <summary>
        /// Extends a comma-separated recipient list with each address's active copy address. It
        /// drops one trailing comma, looks up each entry, and appends the copies found after the
        /// original list. For "a@x,b@x," where only b@x has copy c@x, the result is "a@x,b@x,c@x".
        /// Duplicates are not removed and entries are not trimmed.
        /// </summary>
        public string GetNotificationsCopyByEmail(string p_destinatarios)
        {
            string lognotificationcopy = string.Empty;
            String compG = string.Empty;
            int sizeacollim = p_destinatarios.Length;
            string cutacollim = string.Empty;
            if (p_destinatarios.EndsWith(","))
            {
                // Remove(length - 1) drops only the last character, so "a,b,," still ends with one
                // comma and its empty last entry is looked up too.
                cutacollim = p_destinatarios.Remove(sizeacollim - 1);
            }
            else
            {
                cutacollim = p_destinatarios;
            }

            string[] arrAcollegues = cutacollim.Split(',');
            foreach (String colleg in arrAcollegues)
            {
                compG = searchNotificationsCopyByEmail(colleg);
                if (compG != string.Empty)
                {
                    if (lognotificationcopy != string.Empty)
                        lognotificationcopy = lognotificationcopy + ',' + compG ;
                    else
                        lognotificationcopy = compG;
                }
            }
            // When no copies are found, the trimmed input is returned as it is.
            if (lognotificationcopy != string.Empty)
                lognotificationcopy = cutacollim + "," + lognotificationcopy;
            else
                lognotificationcopy = cutacollim;
            return lognotificationcopy;
        }

        /// <summary>
        /// Turns an email into a login by taking the first matching user. It then returns the first
        /// active copy address for that login in this company, or an empty string if either lookup
        /// finds nothing.
        /// </summary>
        public string searchNotificationsCopyByEmail(string p_email)
        {
            string mail = string.Empty;
            UserFinder objUserFinder = new UserFinder();
            UserDAL objDAL = new UserDAL();
            objUserFinder.Email = p_email;
            IList<User> objUser = objDAL.SelectUserByEmail(objUserFinder);
            if (objUser.Count > 0)
            {
                NotificationsCopyDAL objNotificationsCopyDAL = new NotificationsCopyDAL();
                NotificationsCopyFinder objNotificationsCopyFinder = new NotificationsCopyFinder();
                objNotificationsCopyFinder.Login = objUser[0].Login;
                objNotificationsCopyFinder.IdCompany = this.idCompany;
                IList<NotificationsCopy> objNotificationCopy = objNotificationsCopyDAL.SelectNotificationsCopyActive(objNotificationsCopyFinder);
                if (objNotificationCopy.Count > 0)
                    mail = objNotificationCopy[0].CopyMail;                    
            }
            return mail;
        }

        /// <summary>
        /// Unlike the by-email version, this returns only the copy addresses and not the logins
        /// themselves. It also does not strip a trailing comma, so "u1,u2," also looks up an empty
        /// login.
        /// </summary>
        public string GetNotificationsCopyByLogin(string p_logins)
        {
            string lognotificationcopy = string.Empty;
            String compG = string.Empty;
            string[] arrAcollegues = p_logins.Split(',');
            foreach (String colleg in arrAcollegues)
            {
                compG = searchNotificationsCopyBylogin(colleg);
                if (compG != string.Empty)
                {
                    if (lognotificationcopy != string.Empty)
                        lognotificationcopy = lognotificationcopy + ',' + compG;
                    else
                        lognotificationcopy = compG;
                }
            }
            
            return lognotificationcopy;
        }
        
        /// <summary>
        /// Same active-copy lookup as searchNotificationsCopyByEmail, but keyed directly by login
        /// and by the company from the constructor. Returns the CopyMail of the first match, or
        /// empty.
        /// </summary>
        public string searchNotificationsCopyBylogin(string p_login)
        {
            string mail = string.Empty;
            NotificationsCopyDAL objNotificationsCopyDAL = new NotificationsCopyDAL();
            NotificationsCopyFinder objNotificationsCopyFinder = new NotificationsCopyFinder();
            objNotificationsCopyFinder.Login = p_login;
            objNotificationsCopyFinder.IdCompany = this.idCompany;
            IList<NotificationsCopy> objNotificationCopy = objNotificationsCopyDAL.SelectNotificationsCopyActive(objNotificationsCopyFinder);
            if (objNotificationCopy.Count > 0)
                mail = objNotificationCopy[0].CopyMail;
            return mail;
        }
        #endregion

        #region //security
        /// <summary>
        /// True when any entry of rights equals the apply name exactly, using case-sensitive
        /// string.Equals. The other Can* methods scan the same way against their own field, and
        /// each returns false for an empty rights array.
        /// </summary>
        public bool CanApply()
        {
            foreach (string right in rights)
                if (right.Equals(apply))
                    return true;
            return false;
        }
        public bool CanAccess()
        {
            foreach (string right in rights)
                if (right.Equals(access))
                    return true;
            return false;
        }
        public bool CanAdd()
        {
            foreach (string right in rights)
                if (right.Equals(add))
                    return true;
            return false;
        }
        public bool CanApprove()
        {
            foreach (string right in rights)
                if (right.Equals(approve))
                    return true;
            return false;
        }
        public bool CanSearch()
        {
            foreach (string right in rights)
                if (right.Equals(search))
                    return true;
            return false;
        }
        #endregion

        #region //security_PERMISOS
        /// <summary>
        /// Same scan as CanApply, comparing against ExportControl.
        /// </summary>
        public bool CanExportControl()
        {
            foreach (string right in rights)
                if (right.Equals(ExportControl))
                    return true;
            return false;
        }
        public bool CanImportControl()
        {
            foreach (string right in rights)
                if (right.Equals(ImportControl))
                    return true;
            return false;
        }
        #endregion

        #region //CULTURE
        /// <summary>
        /// The setter uses the constructor's rule: keep the first two characters, or store empty
        /// when the value is shorter than two. Assigning null throws.
        /// </summary>
        public string Culture
        {
            get { return this.culture; }
            set
            {
                if (value.Length > 1)
                    this.culture = value.Substring(0, 2);
                else
                    this.culture = string.Empty;
            }
        }
        #endregion

        #region BASIC METHODS 
        // SELECT  ------------------------------------- 
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Obj> Select(Param param)
        {            
            // A new DAL for each call, given the shared mapper so its query runs in whatever
            // session the mapper has open.
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            IList<Obj> objGenList = null;
            objGenList = genDAL.Select(param);
            return objGenList;
        }

        /// <summary>
        /// Paged variant that forwards pageNumber and pageSize unchanged, so their numbering rules
        /// are the DAL's.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<Obj> Select(Param param, int pageNumber, int pageSize)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            IList<Obj> objGenList = null;
            objGenList = genDAL.Select(param, pageNumber, pageSize);
            return objGenList;
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual Obj Select(Tipo id)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            // The default(Obj) start value is replaced at once by whatever the DAL returns for the
            // key.
            Obj gen = default(Obj);
            gen = genDAL.Select(id);
            return gen;
        }

        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual Obj Select(Guid ObjectGuid)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            Obj gen = default(Obj);
            gen = genDAL.Select(ObjectGuid);
            return gen;
        }

        // UPDATE  ------------------------------------- 

        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void Update(Obj gen)
        {
            #region UPDATE
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            try
            {
                // Opens a transaction only when none is active. A caller can then wrap several BLL
                // writes in one transaction, and this update joins it without committing.
                if (!mapper.IsSessionStarted)
                {
                    //transaction STARTS
                    mapper.BeginTransaction();

                    //Update main data-------------------------------------------------
                    genDAL.Update(gen);

                    //transaction FINISHED
                    mapper.CommitTransaction();
                }
                else
                {
                    genDAL.Update(gen);
                }

            }
            catch (Exception ex)
            {
                // The rollback runs whenever a session is open, including one the caller started.
                // An update failure therefore also undoes the caller's earlier work in that
                // transaction before the exception is rethrown.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
            #endregion
        }

        // LOGICAL DELETE(MOVE TO HISTORY)  ------------------------------------- 
        public void LogicalDelete(Tipo id)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            try
            {
                // Unlike Update, this always begins its own transaction without checking
                // IsSessionStarted first.
                mapper.BeginTransaction();

                genDAL.LogicalDelete(id);

                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }

        }

        public virtual void PhysicalDelete(Tipo id)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            try
            {
                // Captured before beginning, so the method commits only a transaction it opened
                // itself and leaves an outer one for its caller to commit.
                bool startedSession = this.mapper.IsSessionStarted;
                if (!startedSession)
                {
                    mapper.BeginTransaction();
                }

                genDAL.PhysicalDelete(id);

                if (!startedSession)
                {
                    mapper.CommitTransaction();
                }

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Follows the same join-or-own transaction rule as Update, but deletes by entity instead
        /// of by key.
        /// </summary>
        public virtual void PhysicalDelete(Obj gen)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            try
            {
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();

                    genDAL.PhysicalDelete(gen);

                    mapper.CommitTransaction();
                }
                else
                {
                    genDAL.PhysicalDelete(gen);
                }

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public virtual void LogicalDelete(Obj gen)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;

            try
            {
                // Always begins a new transaction, like LogicalDelete by id.
                mapper.BeginTransaction();

                genDAL.LogicalDelete(gen);

                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }

        }

        // INSERT -  -------------------------------------

        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual Tipo Insert(Obj gen)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;
            // For int keys the result stays 0 unless the DAL returns an id.
            Tipo id = default(Tipo);
            beforeInsert(gen);
            try
            {
                #region INSERT
                if (!mapper.IsSessionStarted)
                {
                    //transaction STARTS
                    mapper.BeginTransaction();

                    //Insert main data-------------------------------------------------
                    id = genDAL.Insert(gen);

                    //transaction FINISHED
                    mapper.CommitTransaction();
                }
                else
                {
                    id = genDAL.Insert(gen);
                }
                #endregion

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Failures are rethrown wrapped in a new Exception with the message "Insert Error"
                // and the original as InnerException. The other write methods rethrow the caught
                // exception instead.
                throw new Exception("Insert Error", ex);
            }

            return id;
        }

        /// <summary>
        /// Inserts items one at a time, each in its own transaction, and returns the id of the last
        /// one. An empty list returns default(Tipo). If an item fails, the items already committed
        /// stay inserted and only the failing one is rolled back.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual Tipo InsertList(IList<Obj> lst)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;
            Tipo id = default(Tipo);
            try
            {
                #region INSERT
                foreach (Obj gen in lst)
                {
                    beforeInsert(gen);
                    mapper.BeginTransaction();

                    //Insert main data
                    id = genDAL.Insert(gen);

                    mapper.CommitTransaction();
                }
                #endregion

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return id;
        }

        //Insert desde Web Services
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual Tipo InsertFromWebService(Obj gen)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;
            Tipo id = default(Tipo);
            beforeInsert(gen);
            try
            {
                // Always opens its own transaction and calls the DAL's InsertFromWebService
                // instead of Insert.
                mapper.BeginTransaction();

                //Insert main data
                id = genDAL.InsertFromWebService(gen);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return id;
        }

        /// <summary>
        /// Uses a transaction for each item, as InsertList does, but calls InsertFromWebService.
        /// Returns the last id, or default(Tipo) for an empty list.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public virtual Tipo InsertListFromWebService(IList<Obj> lst)
        {
            DAL genDAL = new DAL();
            genDAL.Map = mapper;
            Tipo id = default(Tipo);
            try
            {
                foreach (Obj gen in lst)
                {
                    beforeInsert(gen);
                    mapper.BeginTransaction();

                    //Insert main data
                    id = genDAL.InsertFromWebService(gen);

                    mapper.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return id;
        }
        #endregion

        #region ADDITIONAL METHODS
        /// <summary>
        /// Builds a DataTable with one column for each public property of Obj and one row for each
        /// item. An empty list gives a table with all its columns and no rows.
        /// </summary>
        public static DataTable listToDataTable(IList<Obj> list)
        {
            // create a new DataTable
            DataTable dtOrders = new DataTable();

            // collect our properties
            PropertyInfo[] properties = typeof(Obj).GetProperties();

            // tell our DataTable what kind of columns (properties) to expect
            foreach (PropertyInfo pI in properties)
            {
                // Nullable property types are unwrapped for the column type, so an int? property
                // gives an int column that can still hold DBNull.
                dtOrders.Columns.Add(new DataColumn(pI.Name, Nullable.GetUnderlyingType(pI.PropertyType) ?? pI.PropertyType));
            }


            foreach (Obj iOrder in list)
            {
                DataRow drOrder = dtOrders.NewRow();

                // copy each property value of the object
                foreach (PropertyInfo pI in properties)
                {
                    // A null property value is stored as DBNull.Value, because a DataRow cell
                    // cannot take a CLR null.
                    drOrder[pI.Name] = pI.GetValue(iOrder, null) ?? DBNull.Value;
                }

                // *add* our row to the collection of rows (doesn't overwrite)
                dtOrders.Rows.Add(drOrder);
            }

            return dtOrders;
        }
        #endregion

        #region Logs 
        /// <summary>
        /// Writes an action log entry through LogActionBLL using LoginInfo.CurrentLoginInfo rather
        /// than this instance's li. An exception from the insert call is swallowed, so a logging
        /// failure does not reach the caller, while one from the LogActionBLL constructor does.
        /// </summary>
        protected virtual void InsertLogAction(BLLAction action, string description)
        {
            //logginas ---------------------------------------------------------
            LoginInfo objLi = LoginInfo.CurrentLoginInfo;
            LogActionBLL objLogActionBLL = new LogActionBLL(objLi);

                try
                {
                    // The enum value is passed as its integer.
                    objLogActionBLL.InsertLogAction((int)action, description);
                }
                catch
                {
                    //no logging for login
                }
        }
        #endregion

        #region WebServices
        
        /// <summary>
        /// Each EnviarNotificacion overload forwards its arguments unchanged to the static
        /// clsNotificaciones method of the same shape and passes messageExeption and
        /// correosExeption by ref. After the call, MessageExeption and CorreosExeption show what
        /// the sender wrote, and the string returned is the sender's own result.
        /// </summary>
        public string EnviarNotificacion(string remitente, string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                        string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, string language, string plogin, int company, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(remitente, destinatarios, asunto
                                                    , xmlMensaje, plantilla, culture, servidorSMTP, confirmacionLectura, archivosAdjuntos, language, plogin, company, site
                                                                , ref this.messageExeption, ref this.correosExeption);            
        }

        public string EnviarNotificacion(string remitente, string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string language, string login, int company, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(remitente, destinatarios, asunto
                                                   , xmlMensaje, plantilla, culture, servidorSMTP, confirmacionLectura, language, login, company, site
                                                               , ref this.messageExeption, ref this.correosExeption);            
        }
        
        public string EnviarNotificacion(string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                        string plantilla, string culture, bool confirmacionLectura, string language, string login, int company, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(destinatarios, asunto
                                                   , xmlMensaje, plantilla, culture, confirmacionLectura, language, login, company, site
                                                               , ref this.messageExeption, ref this.correosExeption);
        }

        public string EnviarNotificacion(string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                        string plantilla, string culture, bool confirmacionLectura, System.Xml.Xsl.XsltArgumentList xsltArgumentList, 
                                        string language, string login, int company, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(destinatarios, asunto
                                                   , xmlMensaje, plantilla, culture, confirmacionLectura, xsltArgumentList,language, login, company, site
                                                               , ref this.messageExeption, ref this.correosExeption);
        }
        /// <summary>
        /// This overload also passes a copy list and the xmlResult node through to the sender; the
        /// two error fields keep the same ref positions.
        /// </summary>
        public string EnviarNotificacion(string destinatarios, string CCopy, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                        string plantilla, string culture, bool confirmacionLectura, System.Xml.Xsl.XsltArgumentList xsltArgumentList, string language, 
                                        string login, int company, string site, System.Xml.XmlNode xmlResult)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(destinatarios, CCopy, asunto
                                                   , xmlMensaje, plantilla, culture, confirmacionLectura, xsltArgumentList, language, login, company, site
                                                               , ref this.messageExeption, ref this.correosExeption, xmlResult);
        }

        /// <summary>
        /// Here the template and culture come before the XML message, and a StringBuilder of
        /// details is passed along. Positional callers must follow this order.
        /// </summary>
        public string EnviarNotificacion(string destinatarios, string asunto,string plantilla, string culture, bool confirmacionLectura, System.Xml.XmlDataDocument xmlMensaje,
                                        System.Text.StringBuilder details, string language, string login, int company, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(destinatarios, asunto, plantilla, culture, confirmacionLectura, xmlMensaje,
                                                           details, language, login, company, site, ref this.messageExeption, ref this.correosExeption);
        }

        public string EnviarNotificacion(string remitente, string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                      string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, List<System.Net.Mail.Attachment> lstAttachments, string language, string login, int company, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(remitente, destinatarios, asunto
                                                    , xmlMensaje, plantilla, culture, servidorSMTP, confirmacionLectura, lstAttachments, language, login, company, site
                                                                , ref this.messageExeption, ref this.correosExeption);            
        }

        public string EnviarNotificacion(string remitente, string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                        string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string language, string login, int company, string site,bool DoNotReply)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(remitente, destinatarios, asunto
                                                    , xmlMensaje, plantilla, culture, servidorSMTP, confirmacionLectura, language, login, company, site,DoNotReply
                                                                , ref this.messageExeption, ref this.correosExeption);            
        }


        /// <summary>
        /// Critical variant that takes attachments as file paths plus an optional exception id and
        /// a flag. It forwards them unchanged, with the two error fields by ref.
        /// </summary>
        public string EnviarNotificacionCritico(string remitente, string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                        string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, string language, string login, int company, string site, int? IdException, bool SsPKYK)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacionCritico(remitente, destinatarios, asunto
                                                    , xmlMensaje, plantilla, culture, servidorSMTP, confirmacionLectura, archivosAdjuntos, language, login, company, site
                                                                , ref this.messageExeption, ref this.correosExeption, IdException, SsPKYK);            
        }
        public string EnviarNotificacionCritico(string remitente, string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, IList<System.Net.Mail.Attachment> lstAttachments, string language, string login, int company, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacionCritico(remitente, destinatarios, asunto
                                                    , xmlMensaje, plantilla, culture, servidorSMTP, confirmacionLectura, lstAttachments, language, login, company, site
                                                                , ref this.messageExeption, ref this.correosExeption);
        }
        public string EnviarNotificacion(string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje, string plantilla, string culture, bool confirmacionLectura, string[] archivosAdjuntos, string language, string login, int company, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(destinatarios, asunto
                                                 , xmlMensaje, plantilla, culture, confirmacionLectura, archivosAdjuntos, language, login, company, site
                                                             , ref this.messageExeption, ref this.correosExeption);            
        }

        /// <summary>
        /// This overload takes company before login and has no language parameter, so positional
        /// calls must follow this order.
        /// </summary>
        public string EnviarNotificacion(string remitente, string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                        string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, int company, string login, string site)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(remitente, destinatarios, asunto
                                                    , xmlMensaje, plantilla, culture, servidorSMTP, confirmacionLectura, archivosAdjuntos, company, login, site
                                                                , ref this.messageExeption, ref this.correosExeption);            
        }

        /// <summary>
        /// Same as the first overload plus IdException, the flag and a type character, all passed
        /// through after the two error fields.
        /// </summary>
        public string EnviarNotificacion(string remitente, string destinatarios, string asunto, System.Xml.XmlDataDocument xmlMensaje,
                                        string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, string language, string login, int company, string site, int? IdException, bool SsPKYK, char type)
        {
            return MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacion(remitente, destinatarios, asunto
                                                    , xmlMensaje, plantilla, culture, servidorSMTP, confirmacionLectura, archivosAdjuntos, language, login, company, site
                                                                , ref this.messageExeption, ref this.correosExeption, IdException, SsPKYK, type);
        }
        #endregion
        #region DropDownSplit
        /// <summary>
        /// Truncates each value to at most 50 characters and keeps the order. A 60-character entry
        /// keeps its first 50, and shorter entries are added unchanged. A null entry throws on
        /// Length.
        /// </summary>
        public virtual IList<string> splitDropDownValue(IList<string> values)
        {
            IList<string> lstvalues = new List<string>();
            string val = string.Empty;
            foreach (string item in values)
            {
                val = string.Empty;
                if (item.Length > 50)
                {
                    val = item.Substring(0, 50);
                    lstvalues.Add(val);
                }
                else { lstvalues.Add(item); }
            }
            return lstvalues;
        }
        /// <summary>
        /// Same as above with a length chosen by the caller. A negative length makes Substring
        /// throw for every entry.
        /// </summary>
        public virtual IList<string> splitDropDownValue(IList<string> values, int length)
        {
            IList<string> lstvalues = new List<string>();
            string val = string.Empty;
            foreach (string item in values)
            {
                val = string.Empty;
                if (item.Length > length)
                {
                    val = item.Substring(0, length);
                    lstvalues.Add(val);
                }
                else { lstvalues.Add(item); }
            }

            return lstvalues;
        }
        #endregion

        /// <summary>
        /// Loads the whole catalog from the DAL, then filters it in memory for entries whose text
        /// contains the upper-cased ValueText, keeping at most NumResults. The Contains test is
        /// case-sensitive, so "ab" finds "XABY" but not "xaby".
        /// </summary>
        public virtual List<DataCatalog> SelectForAutocomplete(Param objParam, string ValueText, int NumResults)
        {
            DAL objDAL = new DAL();
            objDAL.Map = mapper;
            try
            {
                IList<DataCatalog> lstDataCatalog = objDAL.SelectAsCatalog(objParam);
                // Where is lazy, so the predicate, including ValueText.ToUpper(), runs inside
                // ToList below. A null ValueText or a null item text therefore throws there, and
                // the inner catch turns it into an empty list.
                var filtered = lstDataCatalog.Where(pro => pro.text.Contains(ValueText.ToUpper()));
                try
                {
                    return filtered.Take(NumResults).ToList();
                }
                catch
                {
                    return new List<DataCatalog>();
                }
            }
            catch (Exception ex)
            {
                // Only errors from SelectAsCatalog reach this catch, and they are rethrown.
                throw ex;
            }
        }

        /// <summary>
        /// Same filter as above without a limit on the number of results.
        /// </summary>
        public virtual List<DataCatalog> SelectForAutocomplete(Param objParam, string ValueText)
        {
            DAL objDAL = new DAL();
            objDAL.Map = mapper;
            try
            {
                IList<DataCatalog> lstDataCatalog = objDAL.SelectAsCatalog(objParam);
                var filtered = lstDataCatalog.Where(pro => pro.text.Contains(ValueText.ToUpper()));
                try
                {
                    return filtered.ToList();
                }
                catch
                {
                    return new List<DataCatalog>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region Metodos para convertir strigns a hexadecimal y viceversa
        //Método para convertir strings a Hexadecimal
        public string ConvertStringToHexadecimal(string Text)
        {
            // Joins each character's code as unpadded upper-case hex, so "AB" (65, 66) becomes
            // "4142". An empty string returns empty.
            string final = string.Empty;
            char[] values = Text.ToCharArray();
            foreach (char letter in values)
            {
                // Get the integral value of the character.
                int value = Convert.ToInt32(letter);
                // Convert the decimal value to a hexadecimal value in string form.
                string hexOutput = String.Format("{0:X}", value);
                final += hexOutput;
            }
            return final;
        }


        /// <summary>
        /// Reads the string two hex digits at a time and appends the character with that code, so
        /// "4142" becomes "AB". A trailing odd digit is skipped by the length check, and a pair
        /// that is not hex throws FormatException.
        /// </summary>
        public string ConvertHextoAscii(String HexString)
        {
            string Ascistr = "";

            for (int z = 0; z < HexString.Length; z = z + 2)
            {
                if (HexString.Length >= (z + 2))
                {
                    string str = HexString.Substring(z, 2);
                    Ascistr += Convert.ToChar(Convert.ToUInt32(HexString.Substring(z, 2), 16)).ToString();
                }
            }
            return Ascistr;
        }
        #endregion
    }
}
