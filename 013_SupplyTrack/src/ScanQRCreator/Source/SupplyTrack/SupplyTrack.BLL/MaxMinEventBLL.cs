/*
 * Business rules for max/min events: tolerance checks that may open an exception record, marking
 * exceptions critical, loading one event with its carriers, lead times, allowed user action and
 * latest remarks, confirming or changing status with a history row, and sending language-grouped
 * notification e-mails. Most public methods open a transaction on the shared mapper, call private
 * helpers that bind a new DAL to that same mapper, and commit. On failure they roll back only if a
 * session was started. SupplyTrack exceptions are rethrown as they are, and any other exception is
 * wrapped with the connection, login and current request URL. SendNotification resolves the
 * configured actors, gets recipients and languages from a stored procedure, then calls SendMail
 * once per language.
 */
namespace SupplyTrack.BLL
{
    using System;
    using System.Configuration;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Text;

    using MELTEMEX.SupplyTrack.Clases;

    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using System.Collections;
    using System.Web;
    using System.Xml;

    /// <summary>
    /// MaxMin logic tier for Database operations of the represent by the Objects.MaxMinEvent object;
    /// inherit from GenericBLL (Inherits), in this class have all the logic bussines of MaxMin.
    /// </summary>
    public class MaxMinEventBLL : GenericBLL<MaxMinEvent, MaxMinEventDAL, System.Int32, MaxMinEventFinder>
    {
        /// <summary>
        /// Xsl Route
        /// </summary>
        protected string XSL
        {
            // Resolves the template's physical path through HttpContext.Current, so it only works
            // while an HTTP request is being handled. SendMail passes it to EnviarNotificacion as
            // the stylesheet.
            get { return HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MaxMinConfirmationNotification.xslt"); }
        }

        /// <summary>
        /// MaxMin Constructor by LoginInfo param
        /// </summary>
        /// <param name="li">LoginInfo class, represent the general system user session</param>
        public MaxMinEventBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Do automatic authorization of Tolerance, i.e. check if the quantity is on range
        /// </summary>
        /// <param name="IdMaxMinEvent">Id MaxMin at which check tolerances</param>
        /// <param name="IdPartModel">Id of part/model</param>
        /// <param name="IdSupplierCustomer">Id of supplier/customer</param>
        /// <param name="RequiredQty">MaxMin required quantity</param>
        /// <param name="ConfirmedQty">MaxMin confirmed quantity</param>
        /// <param name="ShippingDate">MaxMin date</param>
        /// <returns>True if authorized</returns>
        public bool AutomaticAuthorization(int IdMaxMinEvent, int IdPartModel, int IdSupplierCustomer, Decimal RequiredQty, Decimal ConfirmedQty, DateTime ShippingDate)
        {
            // pXp holds the part/supplier relation whose ToleranceMaxMin percentage sets the
            // accepted quantity band.
            PartsXSupplier pXp;
            PartsXSupplierFinder pXsFinder = new PartsXSupplierFinder();
            PartsXSupplierBLL pXpBLL = new PartsXSupplierBLL(li);
            bool valid = false;
            // et is only filled and inserted when the check fails and the event has no exception
            // record yet.
            ExceptionTrack et = new ExceptionTrack();
            ExceptionTrackBLL oETBLL = new ExceptionTrackBLL(li);
            IList<ExceptionTrack> lstET = new List<ExceptionTrack>();
            ExceptionTrackFinder et_f = new ExceptionTrackFinder();

            try
            {
                // The relation is looked up by part and supplier, and only the record
                // SelectValidPartXSupplier returns is used.
                pXsFinder.IdParte = IdPartModel;
                pXsFinder.IdProveedor = IdSupplierCustomer;
                pXp = pXpBLL.SelectValidPartXSupplier(pXsFinder);
                // The date comparison below reads the stored event's DeliveryDate and ShippingDate
                // rather than the method's arguments.
                MaxMinEvent MaxMin = new MaxMinEventBLL(li).SelectMaxMinEvent(IdMaxMinEvent);
                // t is the half-width of a symmetric band around RequiredQty. For example, if t
                // works out to 10 for RequiredQty 200, the band is 190 to 210.
                Decimal t = (RequiredQty) * (pXp.ToleranceMaxMin / 100);
                Decimal tolMax = RequiredQty + t;
                Decimal tolMin = RequiredQty - t;

                // All three conditions must hold: the band is inclusive at both ends, and the
                // dates are compared by calendar day only. If either date is null, .Value throws,
                // and the general catch below wraps that error.
                if (ConfirmedQty <= tolMax && ConfirmedQty >= tolMin && MaxMin.DeliveryDate.Value.Date == MaxMin.ShippingDate.Value.Date)
                {
                    valid = true;
                }
                else
                {
                    // Existing exception records are searched by event id so that one event never
                    // gets a second automatic exception.
                    et_f.IdMaxMinEvent = IdMaxMinEvent;
                    lstET = oETBLL.Select(et_f);
                    // When a record already exists nothing is inserted and the method still
                    // returns false.
                    if (lstET.Count == 0)
                    {

                        CausaBLL cBLL = new CausaBLL(li);
                        Causa c = new Causa();
                        // Only a quantity above tolMax is labelled "Over Shipment". Every other
                        // failing case, including an in-band quantity whose dates differ, takes
                        // the "Under Shipment" cause.
                        c.Name = ConfirmedQty > tolMax ? "Over Shipment" : "Under Shipment";
                        // The cause is matched by its name. If no cause with that name exists, reg
                        // is null and no exception record is written.
                        Causa reg = cBLL.SelectCausaByName(c);

                        if (reg != null)
                        {
                            // The new record starts as non-critical and carries the document type
                            // "MaxMinEvent". IsCritical and MarkAsCritical later read it through
                            // the ExceptionTrack finder.
                            et.IdMaxMinEvent = IdMaxMinEvent;
                            et.Critico = false;
                            et.IdCausa = reg.IdCausa;
                            et.TipoDocumento = "MaxMinEvent";
                            oETBLL.Insert(et);
                        }
                    }
                }
            }
            catch (SupplyTrackException expST)
            {
                // SupplyTrack exceptions pass through unchanged. Anything else is wrapped below
                // with the login and request URL, which again needs HttpContext.Current.
                throw expST;
            }
            catch (Exception exp)
            {
                throw new SupplyTrackUnhandledException(exp, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // True only when the quantity and date checks both passed. A failed check returns
            // false whether or not a record was inserted.
            return valid;
        }

        /// <summary>
        /// Do verification of critical exception
        /// </summary>
        /// <param name="IdMaxMin">Id MaxMin</param>
        /// <returns>0 not critical, 1 critical, 2 doesn't have exceptions</returns>
        public int IsCritical(int IdMaxMin)
        {
            ExceptionTrack et = new ExceptionTrack();
            ExceptionTrackBLL oETBLL = new ExceptionTrackBLL(li);
            IList<ExceptionTrack> lstET = new List<ExceptionTrack>();
            ExceptionTrackFinder et_f = new ExceptionTrackFinder();
            // The result codes are 0 for a non-critical exception, 1 for critical and 2 when the
            // event has no exception record.
            int valid = 0;
            try
            {
                et_f.IdMaxMinEvent = IdMaxMin;
                // Every exception record found for the event is loaded.
                lstET = oETBLL.Select(et_f);
                if (lstET.Count > 0)
                {
                    // Only the first returned record decides the result, so the finder's ordering
                    // matters if an event ever has several.
                    valid = lstET[0].Critico ? 1 : 0;
                }
                else
                {
                    valid = 2;
                }
            }
            catch (SupplyTrackException expST)
            {
                throw expST;
            }
            catch (Exception exp)
            {
                throw new SupplyTrackUnhandledException(exp, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return valid;
        }

        /// <summary>
        /// Mark the exception as critical
        /// </summary>
        /// <param name="IdMaxMin">Id MaxMin</param>
        /// <param name="IdCause">Id cause</param>
        /// <param name="IdForum">Id forum</param>
        /// <param name="observations">Observations</param>
        /// <returns>1 marked as critical, 2 doesn't have exceptions, 3 already is critical</returns>
        public int MarkAsCritical(int IdMaxMin, int IdCause, int IdForum, string observations)
        {
            ExceptionTrack et = new ExceptionTrack();
            ExceptionTrackBLL oETBLL = new ExceptionTrackBLL(li);
            IList<ExceptionTrack> lstET = new List<ExceptionTrack>();
            ExceptionTrackFinder et_f = new ExceptionTrackFinder();
            // The result codes are 1 when newly marked critical, 2 when no record exists and 3
            // when it was already critical.
            int valid = 0;
            try
            {
                et_f.IdRelease = IdMaxMin;
                // Exception records are loaded through the finder, and only the first one returned
                // is considered.
                lstET = oETBLL.Select(et_f);
                if (lstET.Count > 0)
                {
                    // Only a non-critical record is changed. Its cause, forum and observations are
                    // overwritten with the caller's values before the update.
                    if (!lstET[0].Critico)
                    {
                        et = lstET[0];
                        et.Critico = true;
                        et.IdCausa = IdCause;
                        et.IdForo = IdForum;
                        et.Observaciones = observations;
                        oETBLL.Update(et);
                        valid = 1;
                    }
                    else
                    {
                        // An already critical record is left untouched, so any new cause or
                        // observations passed in are dropped.
                        valid = 3;                 
                    }
                }
                else
                {
                    valid = 2;
                }
            }
            catch (SupplyTrackException expST)
            {
                throw expST;
            }
            catch (Exception exp)
            {
                throw new SupplyTrackUnhandledException(exp, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return valid;
        }

        /// <summary>
        /// Get details of MaxMin event by id, carrier and stautus in DataTable correspond class
        /// </summary>
        /// <param name="idMaxMinEvent">Id MaxMin</param>
        /// <returns>Found</returns>
        public MaxMinEvent SelectMaxMinEvent(int idMaxMinEvent)
        {
            try
            {
                // One transaction spans every read below, so the helpers share the mapper session
                // until the commit or rollback.
                mapper.BeginTransaction();

                MaxMinEventFinder ef = new MaxMinEventFinder();
                ef.IdMaxMinEvent = idMaxMinEvent;

                // Calls the private finder overload, which returns a list, and only the first
                // element is used.
                IList<MaxMinEvent> list = SelectMaxMinEvent(ef);

                // If no event matches, an empty MaxMinEvent is returned after the enrichment
                // below, which then runs with that object's default ids.
                MaxMinEvent oMaxMin = new MaxMinEvent();

                if (list.Count > 0)
                {
                    oMaxMin = list[0];
                }

                // Selecciona la entidad de transporte asociados a la configuración de máximo mínimo
                RelMaxMinConfigLocationTransportSupplierFinder rmmclFinder = new RelMaxMinConfigLocationTransportSupplierFinder();
                // Carriers come from the transport-supplier relations of the event's configuration
                // location.
                rmmclFinder.IdRelMaxMinConfigLocation = oMaxMin.IdRelMaxMinConfigLocation;
                IList<RelMaxMinConfigLocationTransportSupplier> relMaxMinConfigLoocationTransportSupplierList = SelectRelMaxMinTransportSupplierXConfiguration(rmmclFinder);

                foreach (RelMaxMinConfigLocationTransportSupplier relMaxMinConfigLoocationTransportSupplier in relMaxMinConfigLoocationTransportSupplierList)
                {
                    // Each related transport supplier is loaded individually and appended to
                    // LstCarriers, so n relations cost n extra reads.
                    oMaxMin.LstCarriers.Add(SelectTransportista(relMaxMinConfigLoocationTransportSupplier.IdTransportSupplier));
                }

                RelPartSupplier oRelPartSupplier = new RelPartSupplier();
                RelPartModelLocationFinder relFinder = new RelPartModelLocationFinder();

                // The Part flag decides how the two ids are read: part plus supplier when true,
                // model plus customer when false.
                if (oMaxMin.Part)
                {
                    relFinder.IdPart = oMaxMin.IdPartModel;
                    relFinder.IdSupplier = oMaxMin.IdSupplierCustomer;
                }
                else
                {
                    relFinder.IdCustomer = oMaxMin.IdSupplierCustomer;
                    relFinder.IdModel = oMaxMin.IdPartModel;
                }
                // The relation search is also limited to the session's company and culture.
                relFinder.IdCompania = idCompany;
                relFinder.Culture = Culture;
                IList<RelPartSupplier> relPartList = SelectPartSupplier(relFinder);
                if (relPartList.Count > 0)
                {
                    // Only the first part/supplier relation is used to find the location settings.
                    oRelPartSupplier = relPartList[0];
                    RelPartModelSupplierCustomerLocation RelPMSCLoc = new RelPartModelSupplierCustomerLocation();
                    RelPartModelSupplierCustomerLocationFinder PMSCLocFinder = new RelPartModelSupplierCustomerLocationFinder();
                    PMSCLocFinder.IdPartesXProveedor = oRelPartSupplier.IdPartSupplier;
                    // The cast needs the DAL to return a concrete List; any other IList
                    // implementation throws, and the general catch wraps that error.
                    List<RelPartModelSupplierCustomerLocation> PMSCLocList = (List<RelPartModelSupplierCustomerLocation>)SelectPartModelSupplierCustomerLocation(PMSCLocFinder);
                    if (PMSCLocList.Count > 0)
                    {
                        // The divisor is ShiftsPerDay times HoursPerShift. With 3 shifts of 8
                        // hours it is 24, so a stored LeadTime1 of 48 becomes 2, and the same
                        // divisor applies to all four lead-time fields.
                        RelPMSCLoc = PMSCLocList[0];
                        // convertir de minutos a días
                        oMaxMin.LeadTime1 = oMaxMin.LeadTime1 / (RelPMSCLoc.ShiftsPerDay * RelPMSCLoc.HoursPerShift);
                        oMaxMin.LeadTime2 = oMaxMin.LeadTime2 / (RelPMSCLoc.ShiftsPerDay * RelPMSCLoc.HoursPerShift);
                        oMaxMin.LeadTime3 = oMaxMin.LeadTime3 / (RelPMSCLoc.ShiftsPerDay * RelPMSCLoc.HoursPerShift);
                        oMaxMin.TotalLeadTime = oMaxMin.TotalLeadTime / (RelPMSCLoc.ShiftsPerDay * RelPMSCLoc.HoursPerShift);
                    }
                }

                // action stays empty unless the status and the user's location access below grant
                // one. It tells the caller which step this user may take.
                string action = string.Empty;
                // Verificar si se permite seleccionar ubicación
                if (oMaxMin.Status == 'N')
                {
                    // In status 'N', a user who can see the origin location gets action "C".
                    if (LocationByLogin(oMaxMin.IdOriginLocation))
                    {
                        action = "C";
                    }
                }
                if (oMaxMin.Status == 'C')
                {
                    // In status 'C', only a user who can see the destination location gets "AR".
                    if (LocationByLogin(oMaxMin.IdDestinationLocation)) action = "AR";
                }
                if (oMaxMin.Status == 'R')
                {
                    // In status 'R' both checks run in order, so a user who sees both origin and
                    // destination ends with "A", because the second assignment wins.
                    if (LocationByLogin(oMaxMin.IdOriginLocation)) action = "C";
                    if (LocationByLogin(oMaxMin.IdDestinationLocation)) action = "A";
                }

                oMaxMin.Action = action;

                //carga remarks del último evento 
                MaxMinEventHistoryFinder mFinder = new MaxMinEventHistoryFinder();
                // Last = true asks the history DAL for the latest entry. Its remarks, which
                // SetStatus stores, are copied onto the event.
                mFinder.IdMaxMinEvent = oMaxMin.IdMaxMinEvent;
                mFinder.Last = true;
                IList<MaxMinEventHistory> mList = SelectMaxMinEventHistory(mFinder);
                if (mList.Count > 0) oMaxMin.Remarks = mList[0].Remarks;

                // Committing here releases the session for the whole load. Any exception before
                // this point rolls back through the catches below.
                mapper.CommitTransaction();

                return oMaxMin;
            }
            catch (SupplyTrackException exception)
            {
                // Rollback is attempted only if BeginTransaction actually opened a session.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exception;
            }
            catch (Exception exception2)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception2, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Confirm MaxMin
        /// </summary>
        /// <param name="maxMinEvent">MaxMin</param>
        /// <returns>Message warning</returns>
        public string Confirm(MaxMinEvent maxMinEvent)
        {
            try
            {
                mapper.BeginTransaction();
                string message = string.Empty;
                // The event is reloaded from the database. Only the fields copied below come from
                // the caller's object.
                MaxMinEvent objMME = SelectEvent(maxMinEvent.IdMaxMinEvent);

                // For events with a CUM, ConfirmedQty must be a whole multiple of PackingLot. For
                // example, 25 with a lot of 10 leaves 5 and sets the warning.
                if (objMME.IdCUM > 0)
                {
                    if (objMME.ConfirmedQty % objMME.PackingLot != 0)
                        message = Resources.Errors.EventQuantityNotMultipleWarning.ToString();
                }

                if (objMME.IdPackage > 0)
                {
                    PackageSettings ps = SelectPackageSettings(objMME.IdPackage);
                    // For packaged events, the package Total times ConfirmedQty is tested instead.
                    // For example, 4 × 25 = 100 is a multiple of 10, so there is no warning.
                    // Either warning only adds a message and never blocks the save.
                    if (ps != null && ps.Total * objMME.ConfirmedQty % objMME.PackingLot != 0)
                        message = Resources.Errors.EventQuantityNotMultipleWarning.ToString();
                }

                // The confirmation is rejected with code BLL303 when the stored event Date is
                // earlier than the requested DeliveryDate. The transaction is rolled back and
                // nothing is written.
                if (objMME.Date < maxMinEvent.DeliveryDate)
                {
                    throw new SupplyTrackValidationException("BLL303");
                }

                // Shipping date, transport supplier choice and order detail are taken from the
                // caller, and the status moves to 'C'.
                objMME.ConfirmedQty = maxMinEvent.ConfirmedQty;
                objMME.ShippingDate = maxMinEvent.ShippingDate;
                objMME.IdTransportSupplier = maxMinEvent.IdTransportSupplier;
                objMME.TransportSupplierDefault = maxMinEvent.TransportSupplierDefault;
                objMME.IdOrderDetail = maxMinEvent.IdOrderDetail;
                objMME.Status = 'C';
                UpdateMaxMinEvent(objMME);

                // The history row records who confirmed and when. It is written inside the same
                // transaction, so the update and the history commit together.
                MaxMinEventHistory maxMinEventHistory = new MaxMinEventHistory();
                maxMinEventHistory.IdMaxMinEvent = objMME.IdMaxMinEvent;
                maxMinEventHistory.Login = login;
                maxMinEventHistory.Status = 'C';
                maxMinEventHistory.Date = DateTime.Now;
                InsertMaxMinEventHistory(maxMinEventHistory);
                mapper.CommitTransaction();

                // An empty string means the confirmation was saved with no quantity warning.
                return message;
            }
            catch (SupplyTrackException exception)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exception;
            }
            catch (Exception exception2)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception2, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        /// <summary>
        /// Shipping, receipt and authorize (status) event max/min
        /// </summary>
        /// <param name="maxMinEvent">Entity event max/min</param>
        /// <param name="status">New status</param>
        public void SetStatus(MaxMinEvent maxMinEvent, char status)
        {
            try
            {
                mapper.BeginTransaction();

                MaxMinEvent objMaxMin = SelectEvent(maxMinEvent.IdMaxMinEvent);

                // The status is set on the reloaded object before validation, but nothing is
                // persisted until UpdateMaxMinEvent runs.
                objMaxMin.Status = status;

                // Moving to 'A' needs a real order detail, and -1 is rejected with code BLL304.
                // Other statuses accept -1.
                if (maxMinEvent.IdOrderDetail == -1 && status == 'A')
                    throw new SupplyTrackValidationException("BLL304");

                // The order detail is overwritten for every status change, not only for 'A'.
                objMaxMin.IdOrderDetail = maxMinEvent.IdOrderDetail;

                UpdateMaxMinEvent(objMaxMin);

                MaxMinEventHistory maxMinEventHistory = new MaxMinEventHistory();
                maxMinEventHistory.IdMaxMinEvent = objMaxMin.IdMaxMinEvent;
                maxMinEventHistory.Login = login;
                // The caller's remarks are stored only in history. SelectMaxMinEvent later reads
                // them back from the latest history row.
                maxMinEventHistory.Remarks = maxMinEvent.Remarks;
                maxMinEventHistory.Status = status;
                maxMinEventHistory.Date = DateTime.Now;
                InsertMaxMinEventHistory(maxMinEventHistory);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException exception)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exception;
            }
            catch (Exception exception2)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception2, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Check if exsits mac/min event
        /// </summary>
        /// <param name="IdMaxMinEvent"> Id of max/min event</param>
        /// <returns>MaxMin event</returns>
        public MaxMinEvent IsValidMaxMin(int IdMaxMinEvent)
        {
            MaxMinEvent objMAX;
            MaxMinEvent retVal = null;
            try
            {
                // Uses the inherited Select by id. The event is returned only when a record came
                // back with a positive id, otherwise the result is null.
                objMAX = Select(IdMaxMinEvent);
                if (objMAX != null && objMAX.IdMaxMinEvent > 0)
                    retVal = objMAX;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retVal;
        }

        /// <summary>
        /// Obtains the user's emails that are going to be reached with the current notification
        /// </summary>
        /// <param name="idMaxMinEvent">Id of the event to be notified</param>
        /// <returns>DataTable with emails</returns>
        public DataTable GetUserMailActors(int idMaxMinEvent, string action)
        {
            try
            {
                // Notification settings are read for type "EC" and the given action within the
                // session's company.
                string notificationType = "EC";
                DataTable dt = clsNotificaciones.ConsultarConfiguracionNotificaciones(Connection, notificationType, action, idCompany).Tables[0];

                // The list starts and ends with a comma so each token can be matched whole as
                // ",X,".
                string actors = ",";

                foreach (DataRow dr in dt.Rows)
                {
                    // Non-personalized rows add their Actor code, and personalized rows add "PER"
                    // once. For example, rows ORG, personalized, personalized give ",ORG,PER,".
                    if (!bool.Parse(dr["Personalizada"].ToString()))
                        actors += dr["Actor"].ToString() + ",";
                    else if (!actors.Contains(",PER,"))
                        actors += "PER,";
                }

                bool supplierOrCustomer = actors.Contains(",SCL,");
                actors.Replace("SCL,", string.Empty);

                // With no configured actors the list stays ",", and the method returns null
                // instead of a table.
                if (actors == ",")
                    return null;

                // The parameters are passed by position, so this order must match the stored
                // procedure's parameter list.
                ArrayList parameters = new ArrayList();
                parameters.Add(idMaxMinEvent);
                parameters.Add(actors);
                parameters.Add(login);
                parameters.Add(idCompany);

                clsObtenDS obtenDS = new clsObtenDS();
                DataSet ds = obtenDS.LeerSPEnDataSet("ST_SelectMaxMinConfirmationRecipients", Connection, parameters.ToArray(typeof(object)));

                // Only the first result table, the recipients, is returned.
                return ds.Tables[0];
            }
            catch (SupplyTrackException stExp)
            {
                throw stExp;
            }
            catch (Exception exception)
            {
                throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Send the notification to all the users enrolled to receive the current notification
        /// </summary>
        /// <param name="idMaxMinEvent">Id of the event to be notified</param>
        /// <param name="culture">culture</param>
        /// <param name="login">login</param>
        /// <param name="company">company</param>
        /// <param name="site">site</param>
        /// <returns>True if was send</returns>
        public bool SendNotification(int idMaxMinEvent, string action, string culture, string login, int company, string site)
        {
            try
            {
                string notificationType = "EC";
                // Actor resolution repeats GetUserMailActors, so the same comma-delimited list and
                // "PER" rule apply.
                DataTable dt = clsNotificaciones.ConsultarConfiguracionNotificaciones(Connection, notificationType, action, idCompany).Tables[0];

                string actors = ",";

                foreach (DataRow dr in dt.Rows)
                {
                    if (!bool.Parse(dr["Personalizada"].ToString()))
                        actors += dr["Actor"].ToString() + ",";
                    else if (!actors.Contains(",PER,"))
                        actors += "PER,";
                }

                // A configured "SCL" actor makes SendMail request a reading confirmation.
                bool supplierOrCustomer = actors.Contains(",SCL,");
                actors.Replace("SCL,", string.Empty);

                // False means nothing is configured for this action and no stored procedure or
                // mail runs.
                if (actors == ",")
                    return false;

                ArrayList parameters = new ArrayList();
                parameters.Add(idMaxMinEvent);
                parameters.Add(actors);
                parameters.Add(login);
                parameters.Add(idCompany);

                clsObtenDS obtenDS = new clsObtenDS();
                // Table 0 holds the recipients with Email and NotificationLanguage, and table 1
                // holds the languages to iterate.
                DataSet ds = obtenDS.LeerSPEnDataSet("ST_SelectMaxMinConfirmationRecipients", Connection, parameters.ToArray(typeof(object)));


                string recipients = String.Empty;

                // Send mails group by language
                foreach (DataRow drLang in ds.Tables[1].Rows)
                {
                    // The recipients are filtered to the current language so that each mail is
                    // rendered in one culture.
                    DataRow[] drRecipients = ds.Tables[0].Select("NotificationLanguage='" + drLang["NotificationLanguage"].ToString() + "'");

                    for (var i = 0; i < drRecipients.Length; i++)
                    {
                        // The addresses are joined with a trailing comma. For example, a@x and b@x
                        // give "a@x,b@x," before trimming.
                        recipients = recipients + drRecipients[i]["Email"].ToString() + ",";
                    }

                    if (recipients.EndsWith(","))
                    {
                        // After the trailing comma is removed, a mail is sent only if at least one
                        // address remains.
                        recipients = recipients.Remove(recipients.Length - 1);

                        if (recipients != String.Empty)
                        {
                            SendMail(idMaxMinEvent, recipients, drLang["NotificationLanguage"].ToString(), supplierOrCustomer, action, notificationType, drRecipients, culture, login, company, site);
                        }
                    }
                    // The list is reset so that addresses from one language never leak into the
                    // next mail.
                    recipients = String.Empty;
                }

                // True is returned even when table 1 has no languages and no mail was sent.
                return true;
            }
            catch (SupplyTrackException stExp)
            {
                throw stExp;
            }
            catch (Exception exception)
            {
                throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Select company.
        /// </summary>
        /// <param name="objMaxMin">MaxMin object.</param>
        /// <returns>The company of the MaxMin event.</returns>
        public Entidad SelectCompany(MaxMinEvent objMaxMin)
        {
            try
            {
                // The DAL instance is not bound to the shared mapper. On failure, the DAL error's
                // message is appended to a fixed prefix in a new Exception.
                MaxMinEventDAL objMaxMinDAL = new MaxMinEventDAL();

                Entidad objComp = objMaxMinDAL.SelectCompany(objMaxMin);

                return objComp;
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; MaxMinEventBLL.cs; Class:MaxMinEventDal; Method:SelectCompany;\n" + excp.Message);
            }
        }

        /// <summary>
        /// Select Id of the Maxmin's detail.
        /// </summary>
        /// <param name="objMaxMin">MaxMin finder.</param>
        /// <returns>MaxMin event with the order detail.</returns>
        public MaxMinEvent SelectIdOrderDetail(MaxMinEventFinder objMaxMin)
        {
            try
            {
                // Returns whatever MaxMinEventDAL.SelectIdOrderDetail finds for the finder. Errors
                // are rewrapped with a text prefix.
                MaxMinEventDAL objMaxMinDAL = new MaxMinEventDAL();
                return objMaxMinDAL.SelectIdOrderDetail(objMaxMin);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; MaxMinEventBLL.cs; Class:MaxMinEventDal; Method:SelectIdOrderDetail;\n" + excp.Message);
            }
        }

        public MaxMinEvent SelectObjectMaxMinEventWithAvailableQty(int idMaxMinEvent)
        {
            try
            {
                // A finder is built holding only the event id before the DAL query for the
                // available quantity.
                MaxMinEventFinder objMaxMin = new MaxMinEventFinder();
                MaxMinEventDAL objMaxMinDAL = new MaxMinEventDAL();
                objMaxMin.IdMaxMinEvent = idMaxMinEvent;
                return objMaxMinDAL.SelectObjectMaxMinEventWithAvailableQty(objMaxMin);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; MaxMinEventBLL.cs; Class:MaxMinEventDal; Method:SelectIdOrderDetail;\n" + excp.Message);
            }
        }

        private bool LocationByLogin(int idLocation)
        {
            try
            {
                // The location query is filtered by company, login, culture and location id. Any
                // returned row means the user may act on that location.
                UbicacionFinder ufinder = new UbicacionFinder();
                // The manager flag comes from a separate query, so each LocationByLogin call costs
                // two location reads.
                ufinder.LocationManager = LocationManager();
                ufinder.Culture = culture;
                ufinder.IdCompany = idCompany;
                ufinder.Login = login;
                ufinder.IdUbicacion = idLocation;

                IList<Ubicacion> lstu = SelectUbicacion(ufinder);

                if (lstu.Count > 0)
                    return true;

                return false;
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs;Class:PackageSettingsDAL;Method:Select;\n" + excp.Message);
            }
        }

        /// <summary>
        /// Checks  if the user has permission to select locations
        /// </summary>
        /// <returns>True if the user has permission to select locations otherwise returns False</returns>
        private bool LocationManager()
        {
            // The user counts as a location manager when at least one active location is returned
            // for their login with the manager filter set.
            UbicacionFinder ufinder = new UbicacionFinder();
            ufinder.IdCompany = idCompany;
            ufinder.Login = login;
            ufinder.LocationManager = true;
            ufinder.Activo = true;

            IList<Ubicacion> lstu = SelectUbicacion(ufinder);

            return lstu.Count > 0;
        }

        /// <summary>
        /// Send notification by mail
        /// </summary>
        /// <param name="idMaxMinEvent">Is of MaxMin Event</param>
        /// <param name="recipients">Recipients concatenate with ','</param>
        /// <param name="language">Language</param>
        /// <param name="readingConfirmation">True If send readingConfirmation</param>
        private void SendMail(int idMaxMinEvent, string recipients, string language, bool readingConfirmation, string action, string module, DataRow[] drRecipients, string culture, string login, int company, string site)
        {
            // Only "es" is expanded to "es-MX" so CreateSpecificCulture gets a regional culture.
            // Other language codes are used as they come.
            if (language.Equals("es")) language += "-MX";

            ArrayList param = new ArrayList();
            param.Add(idMaxMinEvent);
            param.Add(login);
            param.Add(language);
            clsObtenDS obtenDS = new clsObtenDS();
            // The parameters are passed by position: event id, login and language. The first
            // table's first row provides the template data and the sender e-mail.
            DataSet dsNotificationData = obtenDS.LeerSPEnDataSet("ST_SelectMaxMinConfirmationNotificationData", Connection, param.ToArray(typeof(object)));
            // Constraints are turned off before the data set is wrapped in XmlDataDocument, whose
            // XML view is then extended below.
            dsNotificationData.EnforceConstraints = false;

            XmlDataDocument xmlDoc = new XmlDataDocument(dsNotificationData);

            // The "//Table" query matches the first row of the first table, and the extra elements
            // are appended there for the XSLT to read.
            XmlNode root = xmlDoc.SelectSingleNode("//Table");

            XmlElement node = xmlDoc.CreateElement("URLSitio");
            // Both URL elements take the same DirSitio application setting.
            node.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            root.AppendChild(node);

            node = xmlDoc.CreateElement("URLSitioEstilo");
            node.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            root.AppendChild(node);

            node = xmlDoc.CreateElement("Action");
            node.InnerText = action;
            root.AppendChild(node);

            CultureInfo cultureInfo = CultureInfo.CreateSpecificCulture(language);

            // The Date node must exist because its text is parsed directly. ShippingDate is
            // optional and reformatted only when present. Both use the culture's "D" long date
            // pattern.
            root = xmlDoc.SelectSingleNode("//Table/Date");
            root.InnerText = Convert.ToDateTime(root.InnerText).ToString("D", cultureInfo);

            root = xmlDoc.SelectSingleNode("//Table/ShippingDate");
            if (root != null)
                root.InnerText = Convert.ToDateTime(root.InnerText).ToString("D", cultureInfo);

            string subject = string.Empty;

            // The action "Critical" selects the critical-exception subject, and every other action
            // uses the confirmation subject. Both are suffixed with the event id.
            if (action == "Critical")
            {
                subject = Resources.SupplyTrack.ResourceManager.GetString("CriticalException", cultureInfo) + " " + idMaxMinEvent.ToString();
            }
            else
            {
                subject = Resources.SupplyTrack.ResourceManager.GetString("MerchandiseReqConfirm", cultureInfo) + " " + idMaxMinEvent.ToString();
            }

            Settings objSettings = getSettingsObject();
            // When company settings exist, their PreSubjectText and a space are put before the
            // subject.
            subject = subject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : string.Empty);

            // The first row's User_Email is passed first, and the comma-joined recipients go
            // through GetNotificationsCopyByEmail.
            string result = EnviarNotificacion(dsNotificationData.Tables[0].Rows[0]["User_Email"].ToString(), GetNotificationsCopyByEmail(recipients), subject, xmlDoc, XSL, language, ConfigurationSettings.AppSettings["SMTPServer"], readingConfirmation, culture, login, company, site);


            // The send result is logged with the subject and the recipient rows for this language,
            // whatever the result text says.
            clsNotificaciones.AplicarBitacoraNotificaciones(Connection, module, idMaxMinEvent, login, dsNotificationData.Tables[0].Rows[0]["User_Email"].ToString(), subject, result, drRecipients);
        }

        /// <summary>
        /// Settings object from database
        /// </summary>
        /// <returns></returns>
        private Settings getSettingsObject()
        {
            // A fresh LoginInfo builds the settings BLL, while the filter uses the current
            // session's company. The first matching Settings is returned, or null.
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());

            Settings setting = new Settings();
            IList<Settings> list = new List<Settings>();

            setting.IdCompany = li.IdCompany;

            list = settingsBLL.Select(setting);

            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Shearch MaxMin Event by finder parameter
        /// </summary>
        /// <param name="param">Finder, object parameter</param>
        /// <returns>IList<SupplyTrack.Objects.MaxMinEvent> is a list with the search results</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual IList<MaxMinEvent> SelectByOrderDetail(MaxMinEventFinder param)
        {
            // The DAL is bound to the mapper so the read runs inside the transaction opened just
            // below.
            MaxMinEventDAL oMaxMinDAL = new MaxMinEventDAL();
            oMaxMinDAL.Map = mapper;
            IList<MaxMinEvent> oMaxMin = null;
            try
            {
                mapper.BeginTransaction();

                oMaxMin = oMaxMinDAL.SelectByOrderDetail(param);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stExp)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stExp;
            }
            catch (Exception exception)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return oMaxMin;
        }

        /// <summary>
        /// Search MaxMin Event by finder parameter
        /// </summary>
        /// <param name="param">Finder, object parameter</param>
        /// <returns>IList<SupplyTrack.Objects.MaxMinEvent> is a list with the search results</returns>
        public IList<MaxMinEvent> SearchMaxMinEvent(MaxMinEventFinder param)
        {
            // This follows the same transaction and exception-wrapping pattern as
            // SelectByOrderDetail, delegating to SearchMaxMinEvent.
            MaxMinEventDAL oMaxMinDAL = new MaxMinEventDAL();
            oMaxMinDAL.Map = mapper;
            IList<MaxMinEvent> oMaxMin = null;
            try
            {
                mapper.BeginTransaction();

                oMaxMin = oMaxMinDAL.SearchMaxMinEvent(param);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stExp)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stExp;
            }
            catch (Exception exception)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return oMaxMin;
        }

        /// <summary>
        /// Select CTRL of MaxMin by finder (CTRL)
        /// </summary>
        /// <param name="param">Finder object of MaxMin</param>
        /// <returns>IList<SupplyTrack.Objects.MaxMin> is a list of items of type SupplyTrack.Objects.MaxMin</returns>
        public IList<MaxMinEvent> SelectCtrlMaxMinEvent(MaxMinEventFinder param)
        {
            // This follows the same pattern, delegating to the DAL's SelectCtrlMaxMinEvent.
            MaxMinEventDAL oMaxMinDAL = new MaxMinEventDAL();
            oMaxMinDAL.Map = mapper;
            IList<MaxMinEvent> oMaxMin = null;
            try
            {
                mapper.BeginTransaction();

                oMaxMin = oMaxMinDAL.SelectCtrlMaxMinEvent(param);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stExp)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stExp;
            }
            catch (Exception exception)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(exception, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return oMaxMin;
        }

        /// <summary>
        /// Select MaxMin event history by finder object (SupplyTrack.Objects.MaxMinEventHistoryFinder)
        /// </summary>
        /// <param name="finder">Object finder</param>
        /// <returns>List of MaxMinEventHistory</returns>
        private IList<MaxMinEventHistory> SelectMaxMinEventHistory(MaxMinEventHistoryFinder finder)
        {
            try
            {
                // Binding Map to the mapper keeps this read in the caller's session.
                // SelectMaxMinEvent relies on that for the Last filter.
                MaxMinEventHistoryDAL dao = new MaxMinEventHistoryDAL();
                dao.Map = mapper;
                return dao.Select(finder);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs;Class:MaxMinEventHistoryDAL;Method:Select;\n" + excp.Message);
            }
        }

        /// <summary>
        /// Get object MaxMinEvent
        /// </summary>
        /// <param name="idMaxMinEvent">Is of MaxMin Event</param>
        /// <returns>MaxMinEvent object</returns>
        private MaxMinEvent SelectEvent(int idMaxMinEvent)
        {
            try
            {
                // Reads the event by id inside the caller's transaction. Confirm and SetStatus
                // modify the returned object and pass it to UpdateMaxMinEvent.
                MaxMinEventDAL dao = new MaxMinEventDAL();
                dao.Map = mapper;
                return dao.Select(idMaxMinEvent);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs;Class:MaxMinEventDAL;Method:Select;\n" + excp.Message);
            }
        }

        /// <summary>
        /// Get object PackageSettings
        /// </summary>
        /// <param name="idPackageSettings">Id of Package Settings</param>
        /// <returns>PackageSettings object</returns>
        private PackageSettings SelectPackageSettings(int idPackageSettings)
        {
            try
            {
                // Loads package settings in the current session. Confirm checks the result for
                // null before using Total.
                PackageSettingsDAL dao = new PackageSettingsDAL();
                dao.Map = mapper;
                return dao.Select(idPackageSettings);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs;Class:PackageSettingsDAL;Method:Select;\n" + excp.Message);
            }
        }

        /// <summary>
        /// Methods that Insert a MaxMinEventHistory Object
        /// </summary>
        /// <param name="maxMinEventHistory">An instance of MaxMinEventHistory</param>
        /// <returns>Returns a Integer number the identifier of the new reg</returns>
        private int InsertMaxMinEventHistory(MaxMinEventHistory maxMinEventHistory)
        {
            // There is no local try/catch here, so insert errors reach the caller's catch, which
            // rolls back and wraps them.
            MaxMinEventHistoryDAL objMaxMinEventHistoryDAL = new MaxMinEventHistoryDAL();
            objMaxMinEventHistoryDAL.Map = mapper;
            return objMaxMinEventHistoryDAL.Insert(maxMinEventHistory);
        }

        /// <summary>
        /// Update MaxMin event
        /// </summary>
        /// <param name="maxMinEvent">MaxMinEvent Object</param>
        private void UpdateMaxMinEvent(MaxMinEvent maxMinEvent)
        {
            try
            {
                // The update joins the caller's transaction and is committed only when the caller
                // commits.
                MaxMinEventDAL dao = new MaxMinEventDAL();
                dao.Map = mapper;
                dao.Update(maxMinEvent);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs;Class:MaxMinEventDAL;Method:Select;\n" + excp.Message);
            }
        }

        /// <summary>
        /// Find the model, supplier 
        /// </summary>
        /// <param name="relPMSCLocFinder">RelPartModelSupplierCustomerLocationFinder Object</param>
        /// <returns>IList<RelPartModelSupplierCustomerLocation> is a list of object corresponding with the select</returns>
        private IList<RelPartModelSupplierCustomerLocation> SelectPartModelSupplierCustomerLocation(RelPartModelSupplierCustomerLocationFinder relPMSCLocFinder)
        {
            try
            {
                // The result is cast to List by SelectMaxMinEvent, so the DAL must keep returning
                // that concrete type.
                RelPartModelSupplierCustomerLocationDAL dao = new RelPartModelSupplierCustomerLocationDAL();
                dao.Map = mapper;
                return dao.Select(relPMSCLocFinder);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs;Class:RelPartModelSupplierCustomerLocationDAL;Method:Select;\n" + excp.Message);
            }
        }

        private IList<RelPartSupplier> SelectPartSupplier(RelPartModelLocationFinder rel)
        {
            try
            {
                // Returns part/supplier relations for the part-or-model finder built in
                // SelectMaxMinEvent.
                RelPartSupplierDAL partDAL = new RelPartSupplierDAL();
                partDAL.Map = mapper;
                return partDAL.Select(rel);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs;Class:TransportistaDAL;Method:Select;\n" + excp.Message);
            }
        }

        /// <summary>
        /// Methods that gets the transportist supplier of the MaxMin configs
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>SupplyTrack.Objects.Transportista</returns>
        private Transportista SelectTransportista(int id)
        {
            try
            {
                // Loads one transport supplier by id in the current session for the carrier list.
                TransportistaDAL transportDAL = new TransportistaDAL();
                transportDAL.Map = mapper;
                return transportDAL.Select(id);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs; Class:TransportistaDAL; Method:Select;\n" + excp.Message);
            }
        }

        /// <summary>
        /// Methods that select the relation between the transportist and the config of the relation
        /// </summary>
        /// <param name="relMaxMinConfigLocationTransportSupplierFinder">Id Rel Max min config location</param>
        /// <returns>IList<RelMaxMinConfigLocationTransportSupplier></returns>
        private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinConfigLocationTransportSupplier(RelMaxMinConfigLocationTransportSupplierFinder relMaxMinConfigLocationTransportSupplierFinder)
        {
            try
            {
                // Runs the DAL's general Select with the given finder inside the shared session.
                RelMaxMinConfigLocationTransportSupplierDAL relMaxMinConfigLocationTransportSupplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();
                relMaxMinConfigLocationTransportSupplierDAL.Map = mapper;
                return relMaxMinConfigLocationTransportSupplierDAL.Select(relMaxMinConfigLocationTransportSupplierFinder);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:Select;\n" + excp.Message);
            }
        }

        private IList<MaxMinEvent> SelectMaxMinEvent(MaxMinEventFinder maxMinEventFinder)
        {
            try
            {
                // The finder overload behind SelectMaxMinEvent(int). It returns every match, and
                // the caller uses the first.
                MaxMinEventDAL maxMinDAL = new MaxMinEventDAL();
                maxMinDAL.Map = mapper;
                return maxMinDAL.Select(maxMinEventFinder);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs; Class:MAxMinDAL; Method:Select;\n" + excp.Message);
            }
        }

        private IList<Ubicacion> SelectUbicacion(UbicacionFinder ubicacionFinder)
        {
            // The DAL is created outside the try, so only the query itself is wrapped. Both
            // LocationByLogin and LocationManager go through here.
            UbicacionDAL dao = new UbicacionDAL();
            dao.Map = mapper;
            IList<Ubicacion> retVal;

            try
            {
                retVal = dao.Select(ubicacionFinder);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinBLL.cs; Class:UbicacionDAL; Method:SelectUbicacion;\n" + excp.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Methods that select the config relation with the transportist supplier
        /// </summary>
        /// <param name="relMaxMinConfigLocationTransportSupplierFinder">Id Rel Configuration</param>
        /// <returns>IList<RelMaxMinConfigLocationTransportSupplier></returns>
        private IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinTransportSupplierXConfiguration(RelMaxMinConfigLocationTransportSupplierFinder relMaxMinConfigLocationTransportSupplierFinder)
        {
            try
            {
                // Uses the DAL's configuration-specific query, which SelectMaxMinEvent calls with
                // IdRelMaxMinConfigLocation to build the carrier list.
                RelMaxMinConfigLocationTransportSupplierDAL relMaxMinConfigLocationTransportSupplierDAL = new RelMaxMinConfigLocationTransportSupplierDAL();
                relMaxMinConfigLocationTransportSupplierDAL.Map = mapper;
                return relMaxMinConfigLocationTransportSupplierDAL.SelectRelMaxMinTransportSupplierXConfiguration(relMaxMinConfigLocationTransportSupplierFinder);
            }
            catch (Exception excp)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinEventBLL.cs; Class:RelMaxMinConfigLocationTransportSupplierDAL; Method:SelectRelMaxMinTransportSupplierXConfiguration;\n" + excp.Message);
            }
        }
    }
}
