/*
 * Business logic for releases: it searches, creates, accepts, authorizes, prints and deletes them,
 * and sends mail about them. Each public method opens a transaction on the shared mapper, calls
 * the data methods of the base class, then commits. On a failure it rolls back if a session is
 * open, and wraps any error that is not a SupplyTrack one together with the connection, login and
 * request URL. Creating a purchase release ('P') also recalculates max/min consumption and stock
 * figures for its destination location. The status codes "C", "CF", "A" and "AF" mark each step of
 * acceptance and authorization. Several steps raise events from the events module after they
 * commit.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;
using EventsModule = SupplyTrack.Events;
#endregion

namespace SupplyTrack.BLL
{
    public partial class ReleaseBLL : GenericBLL<Release, ReleaseDAL, int, ReleaseFinder>
    {
        /// <summary>
        /// Login data goes to the base class, which supplies the company id, login, culture,
        /// connection and mapper used by every method here.
        /// </summary>
        public ReleaseBLL(LoginInfo info) : base (info) { }
        #region Properties
        /// <summary>
        /// Each template and report path is resolved with MapPath against the running web
        /// application, so these properties only work while an HTTP request is current.
        /// </summary>
        protected string XSL
        {
            get { return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/ReleaseNotification.xslt"); }
        }
        protected string XSLEvent
        {
            get { return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/ReleaseEventNotification.xslt"); }
        }
        protected string XSLPickupRequest
        {
            get { return System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/CarrierNotification.xslt"); }
        }
        protected string Report
        {
            get { return System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Release/Release.rpt"); }
        }
        /// <summary>
        /// Only a file name prefix inside the temp reports folder; callers are expected to append
        /// the rest of the name.
        /// </summary>
        protected string TemporalFileName
        {
            get { return System.Web.HttpContext.Current.Server.MapPath("~/Reportes/Temp/Release_"); }
        }
        #endregion

        #region Methods
        #region P
        /// <summary>
        /// Fills in the finder's session fields and then runs the query inside a transaction. The
        /// finder itself is changed, so the caller sees the company, login, culture and pending
        /// flags that were actually used.
        /// </summary>
        public override IList<Release> Select(ReleaseFinder releaseFinder)
        {
            try
            {
                mapper.BeginTransaction();
                // A negative company id means the caller left it unset, so the logged-in company
                // is used instead.
                if (releaseFinder.IdCompany < 0)
                    releaseFinder.IdCompany = idCompany;
                releaseFinder.Login = login;
                releaseFinder.Culture = Culture;

                // When the destination location is run by YMS, the request for releases pending in
                // WMS becomes a request for YMS-pending ones. For example, a finder with
                // PendingForWMS = true and a YMS location is sent with PendingForWMS = false and
                // YMSPendingForWMS = true.
                if (releaseFinder.PendingForWMS.HasValue &&
                    releaseFinder.PendingForWMS.Value)
                {
                    var location = SelectLocation(releaseFinder.IdDestinationLocation);

                    if (location != null && location.YMS)
                    {
                        releaseFinder.YMSPendingForWMS = true;
                        releaseFinder.PendingForWMS = false;
                    }
                    else
                        releaseFinder.YMSPendingForWMS = false;
                }
                var lstReleases = SelectRelease(releaseFinder);
                mapper.CommitTransaction();
                return lstReleases;
            }
            catch (SupplyTrackException e)
            {
                // Rollback is only attempted when a session is open, because the failure may
                // happen before BeginTransaction takes effect.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Inserts the release header alone, without details or the max/min update. Validation runs
        /// before the transaction opens, so an invalid release never starts one. Any exception is
        /// rethrown as it is, without the unhandled-exception wrapper used elsewhere.
        /// </summary>
        public int InsertHeaderRelease(Release release)
        {
            try
            {
                Validate(release);
                mapper.BeginTransaction();
                release.IdRelease = InsertRelease(release);
                mapper.CommitTransaction();
                // The event is raised only after the commit, so it always refers to a stored
                // release id. The using block has an empty body, so all its work happens in the
                // event's constructor, its initializer and its Dispose.
                if (release.Type == 'P')
                {
                    using (EventsModule.PurchaseReleaseCreated release_ = new EventsModule.PurchaseReleaseCreated() { IdPurchaseRelease = release.IdRelease, FromWS = true })
                    {
                    }
                }
                return release.IdRelease;
            }
            catch (SupplyTrackValidationException eX)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw eX;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
        }

        /// <summary>
        /// Writes the header, the firm details, the forecast details and the max/min recalculation
        /// in one transaction, so a failure in any step rolls back all of them. Unlike
        /// InsertHeaderRelease, it overwrites the company and creator with the session values.
        /// </summary>
        public override int Insert(Release release)
        {
            try
            {
                mapper.BeginTransaction();
                Validate(release);
                release.IdCompany = idCompany;
                release.CreatedBy = login;
                release.IdRelease = InsertRelease(release);
                // For purchase releases, the creation event fires inside the transaction. The
                // order detail's part is then loaded to check for a missing HTS code (IdFraccion <
                // 0) and a blocked export license, raising one event for each case found.
                if (release.Type == 'P')
                {
                    using (EventsModule.PurchaseReleaseCreated release_ = new EventsModule.PurchaseReleaseCreated() { IdPurchaseRelease = release.IdRelease, }) { }
                    OrdenDetalleBLL ordenDetalleBO = new OrdenDetalleBLL(li);
                    ParteModeloBLL parteBO = new ParteModeloBLL(li);
                    OperationDataBLL controller = new OperationDataBLL(li);
                    OrdenDetalle ordenDetalle = ordenDetalleBO.Select(release.IdOrderDetail);
                    ParteModelo parte = parteBO.Select(ordenDetalle.IdParte);
                    if (parte.IdFraccion < 0)
                    {
                        using (EventsModule.PurchaseOrderMissingHTSCode purchaseOrderMissingHTSCode = new EventsModule.PurchaseOrderMissingHTSCode() { IdPurchaseOrder = ordenDetalle.IdOrden }) { }
                    }
                    if (controller.IsBlockedOrderDetail(release.IdOrderDetail))
                    {
                        using (EventsModule.PurchaseReleaseBlockedExportLicenses purchaseReleaseBlockedExportLicenses = new EventsModule.PurchaseReleaseBlockedExportLicenses() { IdRelease = release.IdRelease }) { }
                    }
                }
                // Each detail needs the new header id before it is inserted. The ids that come
                // back are written into the detail objects, so the caller's release ends up fully
                // keyed.
                foreach (ReleaseDetail releaseDetail in release.LstFirmDetails)
                {
                    releaseDetail.IdRelease = release.IdRelease;
                    releaseDetail.IdReleaseDetail = InsertReleaseDetail(releaseDetail);
                }
                foreach (ReleaseDetail releaseDetail in release.LstForeCastDetails)
                {
                    releaseDetail.IdRelease = release.IdRelease;
                    releaseDetail.IdReleaseDetail = InsertReleaseDetail(releaseDetail);
                }
                // Runs last, after all details exist, and shares the caller's open transaction.
                updateMaxMinConfigurationLocationFromRelease(release);
                mapper.CommitTransaction();
                return release.IdRelease;
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Turns the release's detail quantities into hourly consumption rates for the max/min
        /// configuration row matching this location pair, then recalculates the stock levels and
        /// logs a history row. Nothing changes when no configuration or no location row matches.
        /// </summary>
        private void updateMaxMinConfigurationLocationFromRelease(Release release)
        {
            RelMaxMinConfigLocation record;
            RelMaxMinConfigLocationHistory recordHistory;
            IList<RelMaxMinConfigLocation> lstRecords;
            IList<MaxMinConfig> lstMaxMinConfig;
            MaxMinConfigFinder finder = new MaxMinConfigFinder();
            RelMaxMinConfigLocationFinder relFinder = new RelMaxMinConfigLocationFinder();
            List<ReleaseDetail> lstReleaseDetails = new List<ReleaseDetail>();
            decimal max = new decimal(0);
            decimal min = new decimal(0);
            TimeSpan minTimeSpan = TimeSpan.Zero;
            TimeSpan maxTimeSpan = TimeSpan.Zero;

            // Firm and forecast details are merged and sorted with ReleaseDetailDateComparer,
            // because the span for each detail is taken from the one before it.
            lstReleaseDetails.AddRange(release.LstFirmDetails);
            lstReleaseDetails.AddRange(release.LstForeCastDetails);
            lstReleaseDetails.Sort(new ReleaseDetailDateComparer());

            Ubicacion supplier = SelectLocation(release.IdSupplierLocation);
            Ubicacion customer = SelectLocation(release.IdCustomerLocation);
            OrdenDetalle ordenDetalle = SelectOrderDetail(release.IdOrderDetail);

            // Only configurations valid on the release date are searched. The entity is the
            // supplier location's owner when that location is of type "P", and the customer
            // location's owner otherwise.
            finder.StartDate = finder.EndDate = release.Date;
            finder.IdSupplierCustomer = supplier.TipoEntidad == "P" ? supplier.IdEntidad : customer.IdEntidad;
            finder.IdPartModel = ordenDetalle.IdParte;
            lstMaxMinConfig = SelectMaxMinConfig(finder);

            if (lstMaxMinConfig != null &&
                lstMaxMinConfig.Count > 0)
            {
                // Only the first configuration found and the first location row found are used.
                // Only location rows marked to update their consumption from releases are
                // selected.
                relFinder.IdMaxMinConfig = lstMaxMinConfig[0].IdMaxMinConfig;
                relFinder.IdLocation = release.IdDestinationLocation;
                relFinder.IdPreviousLocation = release.IdOriginLocation;
                relFinder.UpdateConsumptionFromRelease = true;

                lstRecords = SelectRelMaxMinConfigLocation(relFinder);
                if (lstRecords != null &&
                    lstRecords.Count > 0)
                {
                    record = lstRecords[0];
                    // The history row is built from the record found and stamped with the current
                    // time, and it is inserted after the record is updated.
                    recordHistory = new RelMaxMinConfigLocationHistory(record);
                    recordHistory.Date = DateTime.Now;

                    for (int i = 0; i < lstReleaseDetails.Count; i++)
                    {
                        ReleaseDetail detail = lstReleaseDetails[i];

                        // A minimum of zero counts as unset, so any detail can replace it. Each
                        // new minimum or maximum takes as its span the time since the previous
                        // detail. For the first detail the span runs from the release date, and a
                        // zero span becomes one hour so the later division has a positive divisor.
                        if (min == new decimal(0) || detail.Quantity < min)
                        {
                            min = detail.Quantity;
                            if (i > 0)
                                minTimeSpan = (TimeSpan)(lstReleaseDetails[i].Date - lstReleaseDetails[i - 1].Date);
                            else
                            {
                                minTimeSpan = (TimeSpan)(lstReleaseDetails[i].Date - release.Date);
                                if (minTimeSpan == TimeSpan.Zero)
                                    minTimeSpan = TimeSpan.FromHours(1);
                            }
                        }
                        if (detail.Quantity > max)
                        {
                            max = detail.Quantity;
                            if (i > 0)
                                maxTimeSpan = (TimeSpan)(lstReleaseDetails[i].Date - lstReleaseDetails[i - 1].Date);
                            else
                            {
                                maxTimeSpan = (TimeSpan)(lstReleaseDetails[i].Date - release.Date);
                                if (maxTimeSpan == TimeSpan.Zero)
                                    maxTimeSpan = TimeSpan.FromHours(1);
                            }
                        }
                    }

                    // Worked example: the release is at hour 0, with details of quantity 10 at
                    // hour 0, 40 at hour 24 and 5 at hour 48. The max is 40 over 24 h, or about
                    // 1.667 per hour. The min is 5 over 24 h, or about 0.208 per hour. The first
                    // detail's span of 0 became 1 h, but later details replaced it.
                    record.MaximumConsumptionQty = max / (decimal)maxTimeSpan.TotalHours;
                    record.MinimumConsumptionQty = min / (decimal)minTimeSpan.TotalHours;
                    record.AverageConsumptionQty = RelMaxMinConfigLocationBLL.CalculateAverageConsumption(record);

                    // A zero average is replaced by 1 before the maximum, minimum and safety stock
                    // calculations read it.
                    if (record.AverageConsumptionQty == new decimal(0))
                        record.AverageConsumptionQty = new decimal(1);

                    RelMaxMinConfigLocationBLL.CalculateMaximumStock(record);
                    RelMaxMinConfigLocationBLL.CalculateMinimumStock(record);

                    RelMaxMinConfigLocationBLL.CalculateSafetyStock(record);

                    UpdateRelMaxMinConfigLocation(record);
                    InsertRelMaxMinLocationHistory(recordHistory);
                }
            }
        }

        /// <summary>
        /// Sets the release to status "C" and accepts each firm and forecast detail. It returns the
        /// details whose dates failed validation; when that list is not empty, nothing is updated
        /// but the empty transaction still commits.
        /// </summary>
        public List<ReleaseDetail> Accept(Release release, decimal? stock, bool validateDates, DateTime? date)
        {
            try
            {
                mapper.BeginTransaction();
                List<ReleaseDetail> lstInvalidDates = new List<ReleaseDetail>();
                if (validateDates)
                {
                    // The destination location is read from the stored release, not from the
                    // caller's object, before the dates are checked against it.
                    Release record = SelectRelease(release.IdRelease);
                    release.IdDestinationLocation = record.IdDestinationLocation;
                    lstInvalidDates = InvalidDates(release, true);
                }
                if (lstInvalidDates.Count == 0)
                {
                    UpdateStatus(release.IdRelease, "C", string.Empty, stock, date);
                    foreach (ReleaseDetail detail in release.LstFirmDetails)
                    {
                        Accept(detail, date);
                    }
                    foreach (ReleaseDetail detail in release.LstForeCastDetails)
                    {
                        Accept(detail, date);
                    }
                }
                mapper.CommitTransaction();
                return lstInvalidDates;
            }
            catch (SupplyTrackException eX)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw eX;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// The final acceptance step ("CF") covers firm details only. Date validation runs before
        /// the transaction opens, and the confirmed event is raised after the commit and only when
        /// all dates are valid.
        /// </summary>
        public List<ReleaseDetail> AcceptFinal(Release release, decimal? stock, bool validateDates, bool byWS, DateTime? date)
        {
            try
            {
                ReleaseDetailBLL reDetailBO = new ReleaseDetailBLL(li);
                List<ReleaseDetail> lstInvalidDates = new List<ReleaseDetail>();
                if (validateDates)
                {
                    Release record = SelectRelease(release.IdRelease);
                    release.IdDestinationLocation = record.IdDestinationLocation;
                    lstInvalidDates = InvalidDates(release, false);
                }
                if (lstInvalidDates.Count == 0)
                {
                    mapper.BeginTransaction();
                    UpdateStatus(release.IdRelease, "CF", string.Empty, stock, date);
                    foreach (ReleaseDetail detail in release.LstFirmDetails)
                    {
                        AcceptFinal(detail, byWS, date);
                    }
                    mapper.CommitTransaction();

                    using (EventsModule.PurchaseReleaseConfirmed purchaseReleaseConfirmed = new EventsModule.PurchaseReleaseConfirmed() { IdPurchaseRelease = release.IdRelease, }) { }
                }
                return lstInvalidDates;
            }
            catch (SupplyTrackException eX)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw eX;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Produces a PDF by loading the release's print data and report parameters into the
        /// Crystal Reports template at the Report path.
        /// </summary>
        public byte[] PrintRelease(int idRelease)
        {
            try
            {
                string culture = this.Culture;
                // A bare "es" culture is widened to "es-MX" so that both the data and the report
                // parameters use the Mexican Spanish regional form.
                if (culture.Equals("es"))
                    culture += "-MX";

                DataSet dataSet = ReleasePrintData(idRelease, culture);
                string[,] parameters = ReportParameters(culture);
                return clsImpresionDocumentos.CrearArchivo(Report, dataSet, parameters, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
            }
            catch (SupplyTrackException eX)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw eX;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Returns the table of notification recipients for this release and action, or null when
        /// no actor is configured. It uses the same actor resolution as SendNotification but sends
        /// nothing.
        /// </summary>
        public DataTable GetUserMailActors(int idRelease, string action)
        {
            try
            {
                Release release = SelectRelease(idRelease);
                // The release type chooses the notification event: 'P' gives "RC", 'S' gives "RV",
                // and any other type gives "RR".
                string eventName = release.Type == 'P' ? "RC" : release.Type == 'S' ? "RV" : "RR";
                DataTable dtBD = clsNotificaciones.ConsultarConfiguracionNotificaciones(Connection, eventName, action, idCompany).Tables[0];

                // Actors are kept as a comma-wrapped list so a whole code can be matched as
                // ",CODE,". For example, the rows (false, CLI), (true, any), (true, any) give
                // ",CLI,PER,", because all custom rows together add PER only once.
                string lstActors = ",";

                foreach (DataRow dr in dtBD.Rows)
                {
                    // The Personalizada column must hold text that bool.Parse accepts ("True" or
                    // "False", in any case). Anything else throws, and the error reaches the
                    // caller wrapped as unhandled.
                    if (!bool.Parse(dr["Personalizada"].ToString()))
                        lstActors += dr["Actor"].ToString() + ",";
                    else if (!lstActors.Contains(",PER,"))
                        lstActors += "PER,";
                }

                bool sendToCarrierLogistics = lstActors.Contains(",SCL,");
                lstActors.Replace("SCL,", string.Empty);

                // If the list is still just ",", no configuration row produced an actor.
                if (lstActors == ",")
                    return null;

                DataSet dsActors = clsNotificaciones.SelectReleaseNotificationRecipients(Connection, idRelease, lstActors, login, idCompany, eventName);
                return dsActors.Tables[0]; ;
            }

            catch (SupplyTrackException eX)
            {
                throw eX;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Loads the release and resolves its actors, then sends one mail for each row of the
        /// second recipient table. Each mail goes to every row of the first table whose
        /// NotificationLanguage matches that row's language. It returns false when no actor is
        /// configured, and true otherwise, even if no mail was sent.
        /// </summary>
        public bool SendNotification(int idRelease, string action)
        {
            try
            {
                Release release = SelectRelease(idRelease);
                string eventName = release.Type == 'P' ? "RC" : release.Type == 'S' ? "RV" : "RR";
                DataTable dtBD = clsNotificaciones.ConsultarConfiguracionNotificaciones(Connection, eventName, action, idCompany).Tables[0];

                string lstActors = ",";

                foreach (DataRow dr in dtBD.Rows)
                {
                    if (!bool.Parse(dr["Personalizada"].ToString()))
                        lstActors += dr["Actor"].ToString() + ",";
                    else if (!lstActors.Contains(",PER,"))
                        lstActors += "PER,";
                }



                bool sendToCarrierLogistics = lstActors.Contains(",SCL,");
                lstActors.Replace("SCL,", string.Empty);

                if (lstActors == ",")
                    return false;

                DataSet dsActors = clsNotificaciones.SelectReleaseNotificationRecipients(Connection, idRelease, lstActors, login, idCompany, eventName);


                string strEmails = string.Empty;

                foreach (DataRow drUser in dsActors.Tables[1].Rows)
                {
                    // The language value is placed straight into the DataTable.Select filter
                    // between single quotes.
                    DataRow[] rCusts = dsActors.Tables[0].Select("NotificationLanguage='" + drUser["NotificationLanguage"].ToString() + "'");

                    for (int i = 0; i < rCusts.Length; i++)
                    {
                        strEmails = strEmails + rCusts[i]["Email"].ToString() + ",";
                    }
                    // The trailing comma is removed to form the address list. The buffer is
                    // cleared at the end of every pass, so each mail carries only the addresses
                    // from its own language group.
                    if (strEmails.EndsWith(","))
                    {
                        strEmails = strEmails.Remove(strEmails.Length - 1);
                        if (strEmails != string.Empty)
                        {
                            string lenguaje = drUser["NotificationLanguage"].ToString();
                            // An empty language falls back to the Culture value in the application
                            // settings.
                            if (string.IsNullOrEmpty(lenguaje))
                                lenguaje = System.Configuration.ConfigurationSettings.AppSettings["Culture"];

                            SendMail(idRelease, strEmails, lenguaje, sendToCarrierLogistics, action, eventName, rCusts);
                        }
                    }
                    strEmails = string.Empty;

                }
                return true;
            }
            catch (SupplyTrackException eX)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw eX;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Works like the other overload but takes the release from the caller instead of loading
        /// it. It groups recipients by the distinct NotificationLanguage values of the first table,
        /// so each language gets exactly one mail.
        /// </summary>
        public bool SendNotification(int idRelease, string action, Release release)
        {
            try
            {
                string eventName = release.Type == 'P' ? "RC" : release.Type == 'S' ? "RV" : "RR";
                DataTable dtBD = clsNotificaciones.ConsultarConfiguracionNotificaciones(Connection, eventName, action, idCompany).Tables[0];

                string lstActors = ",";

                foreach (DataRow dr in dtBD.Rows)
                {
                    if (!bool.Parse(dr["Personalizada"].ToString()))
                        lstActors += dr["Actor"].ToString() + ",";
                    else if (!lstActors.Contains(",PER,"))
                        lstActors += "PER,";
                }

                bool sendToCarrierLogistics = lstActors.Contains(",SCL,");
                lstActors.Replace("SCL,", string.Empty);

                if (lstActors == ",")
                    return false;

                DataSet dsActors = clsNotificaciones.SelectReleaseNotificationRecipients(Connection, idRelease, lstActors, login, idCompany, eventName);

                string strEmails = string.Empty;

                var LenguajesUnicos = (from myRow in dsActors.Tables[0].AsEnumerable()
                                       select myRow.Field<string>("NotificationLanguage")).Distinct();

                foreach (var lenguaje in LenguajesUnicos)
                {
                    DataRow[] rCusts = dsActors.Tables[0].Select("NotificationLanguage='" + lenguaje + "'");

                    for (int i = 0; i < rCusts.Length; i++)
                    {
                        strEmails = strEmails + rCusts[i]["Email"].ToString() + ",";
                    }
                    if (strEmails.EndsWith(","))
                    {
                        strEmails = strEmails.Remove(strEmails.Length - 1);
                        if (strEmails != string.Empty)
                        {
                            string nLenguaje = string.Empty;
                            if (string.IsNullOrEmpty(lenguaje))
                                nLenguaje = li.Culture;
                            else
                                nLenguaje = lenguaje.ToString();

                            // The actions "Aceptar" and "Autorizar" use the confirmed/authorized
                            // mail builder. Every other action uses the general one. A null or
                            // empty language falls back to the session culture.
                            if (action == "Aceptar" || action == "Autorizar")
                            {

                                SendMailConfirmedAuthorized(release, strEmails, nLenguaje, sendToCarrierLogistics, action, eventName, rCusts);
                            }
                            else
                            {
                                SendMail(release, strEmails, nLenguaje, sendToCarrierLogistics, action, eventName, rCusts);
                            }

                        }
                    }
                    strEmails = string.Empty;

                }
                return true;
            }
            catch (SupplyTrackException eX)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw eX;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Eliminación físico del registro de Embarque
        /// </summary>
        /// <param name="id">ID del Embarque</param>
        public override void PhysicalDelete(int id)
        {
            // Checks run in order, and the first failure throws a validation exception with its
            // code. These are: an id below 1 (BLL268), another release pointing to this one as its
            // previous release (BLL271), invoice links on a detail (BLL272), and cargo links on a
            // detail (BLL332).
            try
            {
                mapper.BeginTransaction();
                if (id < 1)
                {
                    throw new SupplyTrackValidationException("BLL268");
                }

                //Primero valido que no tenga una nominacion
                ReleaseFinder finder = new ReleaseFinder();
                finder.IdPreviousRelease = id;
                IList<Release> lstData = SelectRelease(finder);
                if (lstData.Count > 0)
                {
                    throw new SupplyTrackValidationException("BLL271");
                }
                //Valido que lo detalles no tengan facturas
                ReleaseDetailFinder detailFinder = new ReleaseDetailFinder();
                detailFinder.IdRelease = id;
                IList<ReleaseDetail> lstDetailData = SelectReleaseDetail(detailFinder);
                if (lstDetailData.Count > 0)
                {
                    FacturaDetalleOrdenDetalleFinder fodFinder = new FacturaDetalleOrdenDetalleFinder();
                    // The invoice and cargo checks use the first detail returned by the query.
                    fodFinder.IdReleaseDetail = lstDetailData[0].IdReleaseDetail;
                    IList<FacturaDetalleOrdenDetalle> lstFactData = SelectFacturaDetalleOrdenDetalle(fodFinder);
                    if (lstFactData.Count > 0)
                    {
                        throw new SupplyTrackValidationException("BLL272");
                    }
                    IList<CargoReleaseDetails> lstCargoReleaseDetail = SelectCargoReleaseDetail(new CargoReleaseDetailFinder { IdReleaseDetail = lstDetailData[0].IdReleaseDetail });
                    if (lstCargoReleaseDetail.Count > 0)
                        throw new SupplyTrackValidationException("BLL332");

                }

                // Rows are deleted child first: pre-BL package and pre-packing list relations for
                // each detail, then all details by release id, then the status history, then the
                // release. The finders are reused, and only their detail id changes on each pass.
                PrePackingListDAL prePackingListDAL = new PrePackingListDAL();
                PreBLPackageDAL prebBlPackageDAL = new PreBLPackageDAL();
                PrePackingListFinder PrePackingListFinder = new PrePackingListFinder();
                PreBLPackageFinder prebBlPackageFinder = new PreBLPackageFinder();

                foreach (ReleaseDetail detail in lstDetailData)
                {
                    prebBlPackageFinder.IdReleaseDetail = detail.IdReleaseDetail;
                    prebBlPackageDAL.PhysicalDeleteRelationPreBLPackageAndPrePackageContent(prebBlPackageFinder);
                    PrePackingListFinder.IdReleaseDetail = detail.IdReleaseDetail;
                    prePackingListDAL.PhysicalDeleteRelationPrePackingListAndDetail(PrePackingListFinder);
                }

                ReleaseDetail rDetail = new ReleaseDetail();
                rDetail.IdRelease = id;
                PhysicalDeleteReleaseDetail(rDetail);

                ReleaseHistoricalStatus rHistStatus = new ReleaseHistoricalStatus();
                rHistStatus.IdRelease = id;
                PhysicalDeleteReleaseHistoricalStatus(rHistStatus);

                PhysicalDeleteRelease(id);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Commits status "A" first, and then authorizes each firm and forecast detail with its
        /// confirmed sub-details through ReleaseDetailBLL. The detail calls run after the commit,
        /// outside this method's transaction.
        /// </summary>
        public void Authorize(Release release, string remarks, DateTime? date)
        {
            ReleaseDetailBLL reDetailBO = new ReleaseDetailBLL(li);
            try
            {
                mapper.BeginTransaction();
                UpdateStatus(release.IdRelease, "A", remarks, null, date);
                mapper.CommitTransaction();
                foreach (ReleaseDetail detail in release.LstFirmDetails)
                {
                    reDetailBO.Authorize(detail, date);
                    foreach (ReleaseDetail confirmedDetail in detail.LstConfirmedDetails)
                        reDetailBO.Authorize(confirmedDetail, date);
                }
                foreach (ReleaseDetail detail in release.LstForeCastDetails)
                {
                    reDetailBO.Authorize(detail, date);
                    foreach (ReleaseDetail confirmedDetail in detail.LstConfirmedDetails)
                        reDetailBO.Authorize(confirmedDetail, date);
                }
            }
            catch (SupplyTrackException eX)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw eX;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Commits status "AF" and raises the authorized event for purchase releases. It then picks
        /// a carrier and authorizes only the details and confirmed sub-details that are marked
        /// Selected.
        /// </summary>
        public void AuthorizeFinal(Release release, string remarks, DateTime? date)
        {
            ReleaseDetailBLL reDetailBO = new ReleaseDetailBLL(li);
            try
            {
                mapper.BeginTransaction();
                UpdateStatus(release.IdRelease, "AF", remarks, null, date);

                mapper.CommitTransaction();

                if (release.Type == 'P')
                {
                    using (EventsModule.PurchaseReleaseAuthorized purchaseReleaseAuthorized = new EventsModule.PurchaseReleaseAuthorized() { IdPurchaseRelease = release.IdRelease }) { }
                }


                // Carrier choice: the company's default carrier setting wins when one is set. If
                // there is none and SelectIncotermOrderRelease returns true for the release, the
                // release's supplier becomes the carrier. Otherwise the -1 value stays and no
                // carrier is assigned.
                var CompsCarPurchaseDefault = new SettingsBLL(li);
                var SetCarPurId = CompsCarPurchaseDefault.SelectDefaultCarrierCompany(li.IdCompany);

                var compaHasDefault = false;
                int idDefaultCompanyCarrier = -1;

                if (SelectIncotermOrderRelease(release.IdRelease) && SetCarPurId == null)
                {
                    idDefaultCompanyCarrier = SelectIdSupplier(release.IdRelease);
                }
                if (SetCarPurId != null)
                {
                    idDefaultCompanyCarrier = SetCarPurId.Value;
                }

                // The chosen carrier is written to every firm detail, selected or not, before the
                // selected ones are authorized.
                if (idDefaultCompanyCarrier > 0)
                {
                    foreach (var rd in release.LstFirmDetails)
                    {                        
                        rd.IdCarrier = idDefaultCompanyCarrier;
                    }
                }

                foreach (ReleaseDetail detail in release.LstFirmDetails)
                {

                    if (detail.Selected)
                    {
                        reDetailBO.AuthorizeFinal(detail, date);
                    }

                    // Confirmed sub-details are checked on their own Selected flag, so they can be
                    // authorized even when their parent detail is not selected.
                    foreach (ReleaseDetail confirmedDetail in detail.LstConfirmedDetails)
                    {
                        if (confirmedDetail.Selected)
                        {
                            reDetailBO.AuthorizeFinal(confirmedDetail, date);
                        }
                    }
                }
            }
            catch (SupplyTrackException eX)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw eX;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion
        #endregion
    }
}
