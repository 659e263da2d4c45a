/*
 * Loads a release together with its detail lines, and works out how much each line changed against
 * the previous release on the same date. Each read overload fetches the release by id, fills the
 * firm and forecast detail lists, attaches each detail's confirmed child details, and then fills
 * Variation from the previous release. The date-filtered overload also picks a default month on
 * first load when the filter finds nothing. The remaining methods are thin wrappers that build a
 * DAL object, most of them bound to the shared mapper so they run in the caller's session. Methods
 * that handle their own transaction roll back on failure and rethrow, wrapping unexpected errors
 * with connection, login and request URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using System.Transactions;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using System.Web;

namespace SupplyTrack.BLL {
    public partial class ReleaseBLL : GenericBLL<Release, ReleaseDAL, int, ReleaseFinder> {
        /// <summary>
        /// Does not begin a transaction of its own; queries run in whatever session mapper already
        /// has. Returns null when no release matches; otherwise the returned release carries firm
        /// and forecast details with their confirmed children, and Variation is filled only when a
        /// previous release is linked.
        /// </summary>
        public override Release Select(int id) {
            try {
                // Ids of zero or below are rejected with a validation exception before any query
                // runs.
                if (id <= 0) throw new SupplyTrackValidationException("BLL268");

                ReleaseFinder releaseFinder = new ReleaseFinder();
                releaseFinder.IdRelease = id;
                releaseFinder.Culture = this.Culture;
                // The finder matches on id and culture; only the first row is used, and an empty
                // list leaves release null.
                IList<Release> items = SelectRelease(releaseFinder);
                Release release = null;

                if (items.Count > 0) {
                    release = items[0];
                }

                // When nothing was found, the method skips every detail lookup and returns null.
                if (release != null) {
                    //Selecting Firm Releases Details
                    ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
                    // The same finder serves both detail queries: only Firm changes between them,
                    // so IdRelease stays set.
                    releaseDetailFinder.IdRelease = release.IdRelease;
                    releaseDetailFinder.Firm = true;
                    release.LstFirmDetails = SelectReleaseDetail(releaseDetailFinder);

                    //Selecting Forecast Releases Details
                    releaseDetailFinder.Firm = false;
                    release.LstForeCastDetails = SelectReleaseDetail(releaseDetailFinder);

                    //Select Confirmed Releases Details
                    releaseDetailFinder = new ReleaseDetailFinder();
                    foreach (ReleaseDetail detail in release.LstFirmDetails) {
                        ReleaseDetail temp = detail;
                        releaseDetailFinder.IdReleaseDetailP = temp.IdReleaseDetail;
                        temp.LstConfirmedDetails = SelectReleaseDetail(releaseDetailFinder);
                    }

                    // Forecast details get their confirmed children in the same way as firm
                    // details.
                    foreach (ReleaseDetail detail in release.LstForeCastDetails) {
                        ReleaseDetail temp = detail;
                        releaseDetailFinder.IdReleaseDetailP = temp.IdReleaseDetail;
                        temp.LstConfirmedDetails = SelectReleaseDetail(releaseDetailFinder);
                    }

                    // With no previous release, the Variation comparison is skipped entirely.
                    if (release.IdPreviousRelease > 0) {
                        releaseDetailFinder = new ReleaseDetailFinder();
                        releaseDetailFinder.IdRelease = release.IdPreviousRelease;
                        releaseDetailFinder.Firm = true;
                        release.LstPreviuosFirmDetails = SelectReleaseDetail(releaseDetailFinder);
                        releaseDetailFinder.Firm = false;
                        release.LstPreviousForeCastDetails = SelectReleaseDetail(releaseDetailFinder);

                        // Previous firm and forecast lines are merged so a current line can match
                        // a previous line of either kind by date.
                        List<ReleaseDetail> LstPreviousReleaseDetail = new List<ReleaseDetail>();
                        LstPreviousReleaseDetail.AddRange(release.LstPreviuosFirmDetails);
                        LstPreviousReleaseDetail.AddRange(release.LstPreviousForeCastDetails);


                        // Variation starts as the full Quantity, for a date with no previous line,
                        // and becomes the difference from the first previous line with an equal
                        // Date. For example, current 120 against previous 100 gives 20, and an
                        // unmatched 120 stays 120. The break means any later previous line with
                        // the same date is ignored.
                        foreach (ReleaseDetail detail in release.LstFirmDetails) {
                            ReleaseDetail temp = detail;
                            temp.Variation = temp.Quantity;
                            foreach (ReleaseDetail tmpPrevious in LstPreviousReleaseDetail) {
                                ReleaseDetail tmpPrev = tmpPrevious;

                                if (temp.Date == tmpPrev.Date) {
                                    temp.Variation = temp.Quantity - tmpPrev.Quantity;
                                    break;
                                }
                            }
                        }

                        // Forecast lines are compared against the same merged previous list, so a
                        // forecast line can match a previous firm line.
                        foreach (ReleaseDetail detail in release.LstForeCastDetails) {
                            ReleaseDetail temp = detail;
                            temp.Variation = temp.Quantity;
                            foreach (ReleaseDetail tmpPrevious in LstPreviousReleaseDetail) {
                                ReleaseDetail tmpPrev = tmpPrevious;

                                if (temp.Date == tmpPrev.Date) {
                                    temp.Variation = temp.Quantity - tmpPrev.Quantity;
                                    break;
                                }
                            }
                        }
                    }

                }

                return release;
            } catch (SupplyTrackException) {
                // Domain exceptions are rethrown unchanged after rolling back, and the rollback
                // happens only if mapper reports an open session.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any other exception is wrapped with the connection, user login and current
                // request URL. Building it reads HttpContext.Current, so this path expects to run
                // inside a web request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Like Select(int), but opens a transaction on mapper and commits it after every read.
        /// DateTime.MinValue for datefilter means no filter. When IsPostBack is false and the
        /// filtered lists are both empty, a fallback picks the detail date closest to today and
        /// reloads the lists for the first day of that date's month.
        /// </summary>
        public Release Select(int id, DateTime datefilter, bool IsPostBack)
        {
            try
            {
                // The transaction begins before validation, so an invalid id still goes through
                // the rollback in the catch blocks.
                this.mapper.BeginTransaction();
                if (id <= 0) throw new SupplyTrackValidationException("BLL268");

                ReleaseFinder releaseFinder = new ReleaseFinder();
                releaseFinder.IdRelease = id;
                releaseFinder.Culture = this.Culture;
                Release release = SelectRelease(releaseFinder)[0];
                // SelectedDate stays MinValue unless the fallback picks a date; later it decides
                // the date filter used for the previous release.
                DateTime SelectedDate = DateTime.MinValue;
                if (release != null)
                {
                    //Selecting Firm Releases Details
                    ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
                    releaseDetailFinder.IdRelease = release.IdRelease;
                    // The MinValue sentinel leaves the detail finder unfiltered by date.
                    if (datefilter != DateTime.MinValue)
                    {
                        releaseDetailFinder.DateFilter = datefilter;
                    }
                    releaseDetailFinder.Firm = true;
                    release.LstFirmDetails = SelectReleaseDetail(releaseDetailFinder);

                    //Selecting Forecast Releases Details
                    releaseDetailFinder.Firm = false;
                    release.LstForeCastDetails = SelectReleaseDetail(releaseDetailFinder);

                    // On postbacks the fallback never runs, so an empty filtered result is
                    // returned as is.
                    if (!IsPostBack)
                    {
                        // The fallback starts only when both filtered lists came back empty.
                        if (release.LstFirmDetails.Count == 0 && release.LstForeCastDetails.Count == 0)
                        {
                            // dateFilter is set to null and both lists are requeried; these
                            // results feed the closest-date search below.
                            releaseDetailFinder.dateFilter = null;
                            releaseDetailFinder.Firm = true;
                            release.LstFirmDetails = SelectReleaseDetail(releaseDetailFinder);
                            releaseDetailFinder.Firm = false;
                            release.LstForeCastDetails = SelectReleaseDetail(releaseDetailFinder);

                            DateTime DateFirmSelected = new DateTime();
                            DateTime DateForeCastSelected = new DateTime();
                            // TimeSpan.MinValue marks that no dated detail has been seen yet in
                            // that list.
                            TimeSpan FirmSelectedClosestTime = TimeSpan.MinValue;
                            TimeSpan ForeCastSelectedClosestTime = TimeSpan.MinValue;
                            int IdReleasedetail = -1;

                            foreach (ReleaseDetail detail in release.LstFirmDetails) {
                                ReleaseDetail temp = detail;
                                // Details without a date are skipped and never become a candidate.
                                if (temp.Date != null) {
                                    // The date goes through ToString and DateTime.Parse, both
                                    // using the current culture.
                                    DateTime DateReleaseDetail = DateTime.Parse(temp.Date.ToString());
                                    // The distance is taken from today's date at midnight and made
                                    // absolute. For example, if today is the 10th, a detail on the
                                    // 14th gives -4 days, negated to 4, and beats a detail on the
                                    // 5th at 5 days.
                                    TimeSpan timeDiference = DateTime.Today.Subtract(DateReleaseDetail);
                                    if (timeDiference < TimeSpan.Zero) timeDiference = timeDiference.Negate();

                                    // The first dated detail seeds the tracker; later ones replace
                                    // it only when strictly closer, so a tie keeps the earlier
                                    // detail in list order.
                                    if (FirmSelectedClosestTime == TimeSpan.MinValue) {
                                        FirmSelectedClosestTime = timeDiference;
                                        DateFirmSelected = DateReleaseDetail;
                                        IdReleasedetail = temp.IdReleaseDetail;
                                    } else if (timeDiference < FirmSelectedClosestTime) {
                                        FirmSelectedClosestTime = timeDiference;
                                        DateFirmSelected = DateReleaseDetail;
                                        IdReleasedetail = temp.IdReleaseDetail;
                                    }

                                }
                            }

                            // Forecast details are searched the same way, with their own tracker
                            // and chosen date.
                            foreach (ReleaseDetail detail in release.LstForeCastDetails) {
                                ReleaseDetail temp = detail;
                                if (temp.Date != null) {
                                    DateTime DateReleaseDetail = DateTime.Parse(temp.Date.ToString());
                                    TimeSpan timeDiference = DateTime.Today.Subtract(DateReleaseDetail);
                                    if (timeDiference < TimeSpan.Zero) timeDiference = timeDiference.Negate();

                                    if (ForeCastSelectedClosestTime == TimeSpan.MinValue) {
                                        ForeCastSelectedClosestTime = timeDiference;
                                        DateForeCastSelected = DateReleaseDetail;
                                        IdReleasedetail = temp.IdReleaseDetail;
                                    } else if (timeDiference < ForeCastSelectedClosestTime) {
                                        ForeCastSelectedClosestTime = timeDiference;
                                        DateForeCastSelected = DateReleaseDetail;
                                        IdReleasedetail = temp.IdReleaseDetail;
                                    }

                                }
                            }

                            if (FirmSelectedClosestTime != TimeSpan.MinValue && FirmSelectedClosestTime < TimeSpan.Zero) FirmSelectedClosestTime = FirmSelectedClosestTime.Negate();
                            if (ForeCastSelectedClosestTime != TimeSpan.MinValue && ForeCastSelectedClosestTime < TimeSpan.Zero) ForeCastSelectedClosestTime = ForeCastSelectedClosestTime.Negate();

                            // A date is chosen only when the unfiltered firm list is non-empty;
                            // with forecast details alone, SelectedDate stays MinValue and the
                            // unfiltered lists are kept.
                            if (release.LstFirmDetails.Count > 0) {

                                // If only one list produced a candidate, its date wins. Otherwise
                                // the smaller distance wins, and a tie goes to the forecast date.
                                if (FirmSelectedClosestTime != TimeSpan.MinValue && ForeCastSelectedClosestTime == TimeSpan.MinValue)
                                    SelectedDate = DateFirmSelected;
                                else if (ForeCastSelectedClosestTime != TimeSpan.MinValue && FirmSelectedClosestTime == TimeSpan.MinValue)
                                    SelectedDate = DateForeCastSelected;
                                else if (FirmSelectedClosestTime < ForeCastSelectedClosestTime) SelectedDate = DateFirmSelected;
                                else SelectedDate = DateForeCastSelected;

                                // Formatting with day 01 and parsing back truncates to the month
                                // start; a date on the 14th becomes the 1st of the same month.
                                SelectedDate = DateTime.Parse(SelectedDate.ToString("yyyy/MM/01"));

                                // Both lists are reloaded filtered by the chosen month-start date,
                                // replacing the unfiltered lists.
                                releaseDetailFinder.dateFilter = SelectedDate;
                                releaseDetailFinder.Firm = true;
                                release.LstFirmDetails = SelectReleaseDetail(releaseDetailFinder);
                                releaseDetailFinder.Firm = false;
                                release.LstForeCastDetails = SelectReleaseDetail(releaseDetailFinder);

                                // The chosen date is stored on the release so the caller can see
                                // which date was applied.
                                if (SelectedDate != DateTime.MinValue) release.DateFilter = SelectedDate;
                            }
                        }
                    }

                    //Select Confirmed Releases Details
                    releaseDetailFinder = new ReleaseDetailFinder();
                    foreach (ReleaseDetail detail in release.LstFirmDetails)
                    {
                        ReleaseDetail temp = detail;
                        releaseDetailFinder.IdReleaseDetailP = temp.IdReleaseDetail;
                        temp.LstConfirmedDetails = SelectReleaseDetail(releaseDetailFinder);
                    }

                    foreach (ReleaseDetail detail in release.LstForeCastDetails)
                    {
                        ReleaseDetail temp = detail;
                        releaseDetailFinder.IdReleaseDetailP = temp.IdReleaseDetail;
                        temp.LstConfirmedDetails = SelectReleaseDetail(releaseDetailFinder);
                    }

                    // The previous release is read with the same date window as the current lists:
                    // first the fallback's chosen date, then the caller's datefilter, otherwise no
                    // filter.
                    if (release.IdPreviousRelease > 0)
                    {
                        releaseDetailFinder = new ReleaseDetailFinder();
                        releaseDetailFinder.IdRelease = release.IdPreviousRelease;
                        if (SelectedDate != DateTime.MinValue) releaseDetailFinder.dateFilter = SelectedDate;
                        else if (datefilter != DateTime.MinValue) releaseDetailFinder.dateFilter = datefilter;
                        releaseDetailFinder.Firm = true;
                        release.LstPreviuosFirmDetails = SelectReleaseDetail(releaseDetailFinder);
                        releaseDetailFinder.Firm = false;
                        release.LstPreviousForeCastDetails = SelectReleaseDetail(releaseDetailFinder);

                        // Firm and forecast previous lines are pooled so matching by date ignores
                        // which list a line came from.
                        List<ReleaseDetail> LstPreviousReleaseDetail = new List<ReleaseDetail>();
                        LstPreviousReleaseDetail.AddRange(release.LstPreviuosFirmDetails);
                        LstPreviousReleaseDetail.AddRange(release.LstPreviousForeCastDetails);


                        // Same Variation rule as the unfiltered overload: the full Quantity, or
                        // Quantity minus the first previous line on the same Date.
                        foreach (ReleaseDetail detail in release.LstFirmDetails)
                        {
                            ReleaseDetail temp = detail;
                            temp.Variation = temp.Quantity;
                            foreach (ReleaseDetail tmpPrevious in LstPreviousReleaseDetail)
                            {
                                ReleaseDetail tmpPrev = tmpPrevious;

                                if (temp.Date == tmpPrev.Date)
                                {
                                    temp.Variation = temp.Quantity - tmpPrev.Quantity;
                                    break;
                                }
                            }
                        }

                        // Forecast lines are compared against the same pooled previous list.
                        foreach (ReleaseDetail detail in release.LstForeCastDetails)
                        {
                            ReleaseDetail temp = detail;
                            temp.Variation = temp.Quantity;
                            foreach (ReleaseDetail tmpPrevious in LstPreviousReleaseDetail)
                            {
                                ReleaseDetail tmpPrev = tmpPrevious;

                                if (temp.Date == tmpPrev.Date)
                                {
                                    temp.Variation = temp.Quantity - tmpPrev.Quantity;
                                    break;
                                }
                            }
                        }
                    }

                }
                // The commit happens only after every detail, confirmed-detail and
                // previous-release read has succeeded.
                this.mapper.CommitTransaction();
                return release;
            }
            catch (SupplyTrackException)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Reads the releases for a supplier through the next-events query, then fills each
        /// release's firm details with the next-events detail query. All of this runs in one
        /// transaction on mapper, and only LstFirmDetails is filled; forecast and confirmed lists
        /// are not loaded here.
        /// </summary>
        public IList<Release> SelectForNextEventsRelease(int idSupplier) {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
            // Both DAL objects are bound to mapper so their queries share the transaction begun
            // below.
            releaseDAL.Map = mapper;
            releaseDetailDAL.Map = mapper;
            try {
                mapper.BeginTransaction();
                ReleaseFinder releaseFinder = new ReleaseFinder();
                releaseFinder.IdSupplier = idSupplier;
                releaseFinder.Culture = this.Culture;
                IList<Release> lstRelease = releaseDAL.SelectReleaseForNexEvents(releaseFinder);

                // A new finder per release carries only that release's id with Firm set.
                foreach (Release release in lstRelease) {
                    ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
                    releaseDetailFinder.IdRelease = release.IdRelease;
                    releaseDetailFinder.Firm = true;
                    release.LstFirmDetails = releaseDetailDAL.SelectReleaseDetailForNextEvents(releaseDetailFinder);
                }

                // Commits once, after every release has its firm details.
                mapper.CommitTransaction();
                return lstRelease;
            } catch (SupplyTrackException) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Loads a release with only the firm details tied to the given exception id. Each detail's
        /// confirmed list holds a copy of that detail first, followed by its confirmed children for
        /// the same exception. Runs in its own transaction on mapper.
        /// </summary>
        public Release SelectForException(int idRelease, int idException) {
            try {
                // Because the session is open from here, SelectEventsForExceptions joins this
                // transaction instead of opening its own.
                mapper.BeginTransaction();
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");

                ReleaseFinder releaseFinder = new ReleaseFinder();
                releaseFinder.IdRelease = idRelease;
                releaseFinder.Culture = this.Culture;
                Release release = SelectRelease(releaseFinder)[0];

                if (release != null) {
                    //Selecting Firm Releases Details
                    ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
                    releaseDetailFinder.IdRelease = release.IdRelease;
                    releaseDetailFinder.Firm = true;
                    // The exception id narrows the firm details to those linked to that exception.
                    releaseDetailFinder.IdException = idException;
                    release.LstFirmDetails = SelectEventsForExceptions(releaseDetailFinder);

                    //Selecting Confirmed Releases Details
                    releaseDetailFinder = new ReleaseDetailFinder();
                    // detailTmp is a separate ReleaseDetail built from detail before detail's
                    // confirmed list is replaced.
                    ReleaseDetail detailTmp;
                    foreach (ReleaseDetail detail in release.LstFirmDetails) {
                        detailTmp = new ReleaseDetail(detail);
                        releaseDetailFinder.IdReleaseDetailP = detail.IdReleaseDetail;
                        // IdException must be set again on each pass because the finder was
                        // recreated above without it.
                        releaseDetailFinder.IdException = idException;
                        detail.LstConfirmedDetails = SelectEventsForExceptions(releaseDetailFinder);
                        detail.LstConfirmedDetails.Insert(0, detailTmp); //agregar el padre al inicio de la lista
                    }
                }
                // Commits after every detail has its confirmed list built.
                mapper.CommitTransaction();
                return release;
            } catch (SupplyTrackException) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns the company entity linked to the release. The DAL object here is created without
        /// Map being assigned.
        /// </summary>
        public Entidad SelectCompany(Release objRelease) {
            try {
                ReleaseDAL releaseDAL = new ReleaseDAL();
                return releaseDAL.SelectCompany(objRelease);
            } catch (Exception ex) {
                // Callers get a plain Exception whose text names the layer and method, followed by
                // the DAL message.
                throw new Exception("Error - Tier:DAL; ReleaseBLL.cs; Class:ReleaseDAL; Method:SelectCompany;\n" + ex.Message);
            }
        }

        #region "Report"

        /// <summary>
        /// Each wrapper in this region creates a new DAL object bound to mapper, so the query runs
        /// in the caller's session. Failures come back as a plain Exception carrying the DAL
        /// message.
        /// </summary>
        private Release SelectRelease(int id) {
            try {
                var releaseDAL = new ReleaseDAL { Map = mapper };
                return releaseDAL.Select(id);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Used by the Select overloads; the list may be empty, and callers either check Count or
        /// take element 0.
        /// </summary>
        private IList<Release> SelectRelease(ReleaseFinder finder) {
            try {
                var releaseDAL = new ReleaseDAL { Map = mapper };
                return releaseDAL.Select(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }
        }

        private ReleaseDetail SelectReleaseDetail(int id) {
            try {
                var releaseDetailDAL = new ReleaseDetailDAL { Map = mapper };
                return releaseDetailDAL.Select(id);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Unlike SelectEventsForExceptions, this helper never opens a transaction itself; the
        /// query runs in whatever session mapper has.
        /// </summary>
        private IList<ReleaseDetail> SelectReleaseDetail(ReleaseDetailFinder finder) {
            try {
                ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
                releaseDetailDAL.Map = mapper;

                IList<ReleaseDetail> lstReturn;
                if (mapper.IsSessionStarted) {
                    lstReturn = releaseDetailDAL.Select(finder);
                } else {
                    lstReturn = releaseDetailDAL.Select(finder);
                }
                return lstReturn;
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// When mapper has no open session, this helper begins a transaction, runs the query and
        /// commits it. Otherwise it joins the caller's transaction, so the caller's commit or
        /// rollback covers this read.
        /// </summary>
        private IList<ReleaseDetail> SelectEventsForExceptions(ReleaseDetailFinder finder) {
            try {
                ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
                releaseDetailDAL.Map = mapper;

                IList<ReleaseDetail> lstReturn;
                if (mapper.IsSessionStarted) {
                    lstReturn = releaseDetailDAL.SelectEventsForExceptions(finder);
                } else {
                    mapper.BeginTransaction();
                    lstReturn = releaseDetailDAL.SelectEventsForExceptions(finder);
                    mapper.CommitTransaction();
                }
                return lstReturn;
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDetailDAL; Method:SelectEventsForExceptions;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Public wrapper for the historical-status lookup; the finder is itself a
        /// ReleaseHistoricalStatus object.
        /// </summary>
        public IList<ReleaseHistoricalStatus> SelectReleaseHistoricalStatusByStatus(ReleaseHistoricalStatus finder) {
            try {
                ReleaseHistoricalStatusDAL dao = new ReleaseHistoricalStatusDAL { Map = mapper };
                return dao.SelectReleaseHistoricalStatusByStatus(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:SelectReleaseHistoricalStatusByStatusDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Looks up one order detail by id through a DAL bound to mapper.
        /// </summary>
        private OrdenDetalle SelectOrderDetail(int id) {
            try {
                OrdenDetalleDAL OrdenDetalleDAL = new OrdenDetalleDAL();
                OrdenDetalleDAL.Map = mapper;
                return OrdenDetalleDAL.Select(id);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns release configuration rows matching the finder, read through mapper.
        /// </summary>
        private IList<ReleaseConfiguration> SelectReleaseConfiguration(ReleaseConfigurationFinder finder) {
            try {
                var releaseConfigurationDAL = new ReleaseConfigurationDAL { Map = mapper };
                return releaseConfigurationDAL.Select(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseConfigurationDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<FacturaDetalleOrdenDetalle> SelectFacturaDetalleOrdenDetalle(FacturaDetalleOrdenDetalleFinder finder) {
            try {
                var dao = new FacturaDetalleOrdenDetalleDAL { Map = mapper };
                return dao.Select(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Loads one location by id through a DAL bound to mapper.
        /// </summary>
        private Ubicacion SelectLocation(int idLocation) {
            try {
                UbicacionDAL UbicacionDAL = new UbicacionDAL();
                UbicacionDAL.Map = mapper;
                return UbicacionDAL.Select(idLocation);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<Inventory> SelectInventory(InventoryFinder finder) {
            try {
                InventoryDAL InventoryDAL = new InventoryDAL();
                InventoryDAL.Map = mapper;
                return InventoryDAL.Select(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:InventoryDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// The DAL object is constructed before the try block and without Map, so a failure in its
        /// constructor is not wrapped.
        /// </summary>
        private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder configurationFinder) {
            MaxMinConfigDAL maxMinConfigDAL = new MaxMinConfigDAL();
            try {
                return maxMinConfigDAL.Select(configurationFinder);
            } catch (Exception ex) {
                throw new Exception("Error-Tier:DAL; Location: ReleaseBLL; Class: MaxMinConfigDAL; Method: Select; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Built like SelectMaxMinConfig: the DAL object is created outside the try and without
        /// Map.
        /// </summary>
        private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(RelMaxMinConfigLocationFinder relMaxMinConfigLocationFinder) {
            RelMaxMinConfigLocationDAL maxMinConfigLocationDAL = new RelMaxMinConfigLocationDAL();
            try {
                return maxMinConfigLocationDAL.Select(relMaxMinConfigLocationFinder);
            } catch (Exception ex) {
                throw new Exception("Error-Tier:DAL; Location: ReleaseBLL; Class: RelMaxMinConfigLocationDAL; Method: Select; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads one order by id through a DAL bound to mapper.
        /// </summary>
        private Orden SelectOrder(int id) {
            try {
                OrdenDAL OrdenDAL = new OrdenDAL();
                OrdenDAL.Map = mapper;
                return OrdenDAL.Select(id);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:OrdenDAL; Method:Select;\n" + ex.Message);
            }
        }

        private ParteModelo SelectParteModelo(int id) {
            try {
                ParteModeloDAL ParteModeloDAL = new ParteModeloDAL();
                ParteModeloDAL.Map = mapper;
                return ParteModeloDAL.Select(id);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ParteModeloDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Catalog statuses are read with a general CatalogFinder rather than a type-specific
        /// finder.
        /// </summary>
        private IList<CatStatusWMS> SelectCatStatusWMS(CatalogFinder finder) {
            try {
                var catStatusWMSDAL = new CatStatusWMSDAL { Map = mapper };
                return catStatusWMSDAL.Select(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:CatStatusWMSDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Work schedules and their holidays are read by the same WorkScheduleFinder type in the
        /// two wrappers here.
        /// </summary>
        private IList<WorkSchedule> SelectWorkSchedule(WorkScheduleFinder finder) {
            try {
                var workScheduleDAL = new WorkScheduleDAL { Map = mapper };
                return workScheduleDAL.Select(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:WorkScheduleDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<WorkScheduleHoliday> SelectWorkScheduleHoliday(WorkScheduleFinder finder) {
            try {
                var workScheduleHolidayDAL = new WorkScheduleHolidayDAL { Map = mapper };
                return workScheduleHolidayDAL.Select(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:WorkScheduleHolidayDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns cargo release details matching the finder, read through mapper.
        /// </summary>
        private IList<CargoReleaseDetails> SelectCargoReleaseDetail(CargoReleaseDetailFinder finder) {
            try {
                var cargoReleaseDetailsDAL = new CargoReleaseDetailsDAL { Map = mapper };
                return cargoReleaseDetailsDAL.Select(finder);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:CargoReleaseDetailsDAL; Method:Select;\n" + ex.Message);
            }
        }


        #endregion
        /// <summary>
        /// Method to select Id order detail
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<Release> SelectIdOrderDetail(ReleaseFinder param) {
            // There is no try/catch here, so DAL exceptions reach the caller without the wrapping
            // the other helpers add.
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            return releaseDAL.SelectIdOrderDetail(param);
        }

        /// <summary>
        /// Method for select release detail by the idRelease, idOrdenDetalle and Date of each Detail
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Release SelectReleaseById(Release param) {
            // Also unwrapped: any DAL error propagates as thrown.
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            return releaseDAL.SelectReleaseById(param);
        }

        /// <summary>
        /// Method for select all
        /// </summary>
        /// <returns>IList<Release></returns>
        public IList<Release> SelectAllRelease() {
            try {
                // This DAL object is created without Map being assigned.
                ReleaseDAL releaseDAL = new ReleaseDAL();
                return releaseDAL.SelectAllRelease();
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; ReleaseBLL.cs; Class:ReleaseDAL; Method:SelectAllRelease;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns whatever int ReleaseDAL.Insert yields, running in mapper's session.
        /// </summary>
        private int InsertRelease(Release obj) {
            try {
                ReleaseDAL ReleaseDAL = new ReleaseDAL();
                ReleaseDAL.Map = mapper;
                return ReleaseDAL.Insert(obj);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts one detail line in mapper's session and returns the DAL's int result.
        /// </summary>
        private int InsertReleaseDetail(ReleaseDetail obj) {
            try {
                ReleaseDetailDAL ReleaseDetailDAL = new ReleaseDetailDAL();
                ReleaseDetailDAL.Map = mapper;
                return ReleaseDetailDAL.Insert(obj);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDetailDAL; Method:InsertReaseDetail;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Public so callers can record a status change; it runs in the current session on mapper.
        /// </summary>
        public int InsertReleaseHistoricalStatus(ReleaseHistoricalStatus obj) {
            try {
                ReleaseHistoricalStatusDAL ReleaseHistoricalStatusDAL = new ReleaseHistoricalStatusDAL();
                ReleaseHistoricalStatusDAL.Map = mapper;
                return ReleaseHistoricalStatusDAL.Insert(obj);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseHistoricalStatusDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts an inventory row in mapper's session; failures are rewrapped with the DAL
        /// message.
        /// </summary>
        private int InsertInventory(Inventory obj) {
            try {
                InventoryDAL inventoryDAL = new InventoryDAL();
                inventoryDAL.Map = mapper;
                return inventoryDAL.Insert(obj);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:InventoryDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts one inventory movement row in mapper's session and returns the DAL's int result.
        /// </summary>
        private int InsertInventoryHistoricalMovement(InventoryHistoricalMovement obj) {
            try {
                InventoryHistoricalMovementDAL inventoryHistoricalMovementDAL = new InventoryHistoricalMovementDAL();
                inventoryHistoricalMovementDAL.Map = mapper;
                return inventoryHistoricalMovementDAL.Insert(obj);
            } catch (Exception ex) {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:InventoryHistoricalMovementDAL; Method:Insert;\n" + ex.Message);
            }
        }

        private int InsertRelMaxMinLocationHistory(RelMaxMinConfigLocationHistory locationHistory) {
            RelMaxMinConfigLocationHistoryDAL historicalDAL = new RelMaxMinConfigLocationHistoryDAL();
            try {
                // The int from Insert is written into IdRelMaxMinConfigLocationHistory on the
                // passed object and also returned, so the caller's object carries it afterwards.
                return locationHistory.IdRelMaxMinConfigLocationHistory = historicalDAL.Insert(locationHistory);
            } catch (Exception ex) {
                throw new Exception("Error-Tier:DAL; Location: ReleaseBLL; Class: RelMaxMinConfigLocationHistoryDAL; Method: Insert; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Method for Update Release
        /// </summary>
        /// <param name="param"></param>
        public void UpdateReleaseCarrier(Release param) {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            // IdCompany is always overwritten with this instance's idCompany before the update,
            // whatever the caller put there.
            param.IdCompany = this.idCompany;
            releaseDAL.UpdateReleaseCarrier(param);
        }

        /// <summary>
        /// The DAL object here is not bound to mapper, and it is constructed before the try.
        /// </summary>
        private void UpdateRelMaxMinConfigLocation(RelMaxMinConfigLocation location) {
            RelMaxMinConfigLocationDAL maxMinConfigLocationDAL = new RelMaxMinConfigLocationDAL();

            try {
                maxMinConfigLocationDAL.Update(location);
            } catch (Exception ex) {
                throw new Exception("Error-Tier:DAL; Location: ReleaseBLL; Class: RelMaxMinConfigLocationDAL; Method: Update; Error: " + ex.Message);
            }
        }

        private void UpdateRelease(Release obj) {
            try {
                ReleaseDAL ReleaseDAL = new ReleaseDAL();
                ReleaseDAL.Map = mapper;
                ReleaseDAL.Update(obj);
            } catch (Exception ex) {
                // Unlike the other wrappers, this one passes the original exception as the inner
                // exception, so its type and stack trace are kept.
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDAL; Method:Update;\n" + ex.Message, ex);
            }
        }
    }
}
