/*
 * Applies release workflow rules. It rejects, finally rejects and cancels a release's detail
 * events, reports whether a release has events in a given workflow state, compares confirmed
 * quantities and dates against a supplier tolerance, and validates a release before it is stored.
 * The state checks load a release by id, reload its firm details and each detail's confirmed
 * children into that release object, then scan both levels for status codes and date fields. The
 * workflow actions hand each detail to a ReleaseDetailBLL built with the same li context. Most
 * methods share one error pattern: roll back an open mapper session, rethrow SupplyTrack
 * exceptions unchanged and wrap anything else in SupplyTrackUnhandledException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Abstractions.Logic;
using BrimelorD.Logic;
using System.Collections;
using System.Xml.Serialization;

namespace SupplyTrack.BLL {
    /// <summary>
    /// Business logic from Release
    /// </summary>
    public partial class ReleaseBLL : GenericBLL <Release, ReleaseDAL, int, ReleaseFinder> {

        /// <summary>
        /// Rejects a release and all its details
        /// </summary>
        /// <param name="release">Release to reject</param>
        /// <param name="remarks">Remarks for rejection</param>
        /// <exception cref="SupplyTrackUnhandledException"></exception> 
        public void Reject(Release release, string remarks) {
            // Initialize the business for the call
            ReleaseDetailBLL reDetailBLL = new ReleaseDetailBLL(this.li);
            try {
                // Only the change of the release status to "R" runs inside this transaction. It is
                // committed before any detail is touched, so the detail rejections below run
                // outside it.
                mapper.BeginTransaction();
                this.UpdateStatus(
                    release.IdRelease, "R", remarks, null, null);
                mapper.CommitTransaction();
                // Every firm detail and each of its confirmed children is rejected with no check
                // of Selected. The forecast details and their children are then handled the same
                // way.
                foreach (ReleaseDetail firmEvent in release.LstFirmDetails) {
                    reDetailBLL.Reject(firmEvent);
                    foreach (ReleaseDetail firmFinalEvent in firmEvent.LstConfirmedDetails) {
                        reDetailBLL.Reject(firmFinalEvent);
                    }
                }                
                foreach (ReleaseDetail fcstEvent in release.LstForeCastDetails) {
                    reDetailBLL.Reject(fcstEvent);
                    foreach (ReleaseDetail fcstFinalEvent in fcstEvent.LstConfirmedDetails) {
                        reDetailBLL.Reject(fcstFinalEvent);
                    }
                }
            } catch (SupplyTrackException su) {
                // SupplyTrack exceptions pass through unchanged after any open session is rolled
                // back, so callers keep the validation codes they carry.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {   
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any other failure is wrapped together with the connection, the login and the
                // current request URL, so the wrapper carries that context upward.
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Rejects a release and all its details finals
        /// </summary>
        /// <param name="release">Release to reject final</param>
        /// <param name="remarks">Remarks for rejection final</param>
        /// <exception cref="SupplyTrackUnhandledException"></exception> 
        public void RejectFinal(Release release, string remarks) {
            // Initialize the business for the call
            ReleaseDetailBLL reDetailBLL = new ReleaseDetailBLL(this.li);
            // Removes the pre-package rows tied to each detail that is finally rejected.
            PackagesConfigurationBLL pcBLL = new PackagesConfigurationBLL(this.li);
            try {
                mapper.BeginTransaction();
                // The release takes status "RF", and that change is committed before the details
                // are processed.
                this.UpdateStatus(
                    release.IdRelease, "RF", remarks, null, null);
                mapper.CommitTransaction();
                foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails) {
                    // Unlike Reject, this processes only details flagged Selected, and it never
                    // visits the forecast details.
                    if (release_firmEvent.Selected) {
                        reDetailBLL.RejectFinal(release_firmEvent);
                        // Each finally rejected detail also has its pre-package deleted, looked up
                        // by its IdReleaseDetail.
                        pcBLL.DeletePrePackage(release_firmEvent.IdReleaseDetail);
                    }
                    // Each confirmed child's Selected flag is checked on its own, so a child can
                    // be finally rejected even when its parent is not selected.
                    foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails) {
                        if (firmFinalEvent.Selected) {
                            reDetailBLL.RejectFinal(firmFinalEvent);
                            pcBLL.DeletePrePackage(firmFinalEvent.IdReleaseDetail);
                        }
                    }
                }
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {   
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Cancels a release and all its details
        /// </summary>
        /// <param name="release">Release to cancel</param>
        /// <exception cref="SupplyTrackUnhandledException"></exception> 
        public void CancelEvents(Release release) {
            // Initialize the business for the call
            ReleaseDetailBLL reDetailBLL = new ReleaseDetailBLL(this.li);
            // No transaction is begun here, so each Cancel call stands alone. The rollback in the
            // catch blocks acts only if a session is already open.
            try {                
                foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails) {
                    // Only selected firm details and selected confirmed children are cancelled. A
                    // child's flag is checked apart from its parent's, and forecast details are
                    // left alone.
                    if (release_firmEvent.Selected)
                    {
                        reDetailBLL.Cancel(release_firmEvent);
                    }
                    foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails) {
                        if (firmFinalEvent.Selected)
                        {
                            reDetailBLL.Cancel(firmFinalEvent);
                        }
                    }
                }
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {   
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Gets a releases, validating if the release number and supplier
        /// are valid for a selected company
        /// </summary>
        /// <param name="IdCompany">Client unique identifier</param>
        /// <param name="ReleaseNumber">Release number</param>
        /// <param name="IdSupplier">Supplier unique identifier</param>
        /// <exception cref="Exception"></exception> 
        public Release IsValidRelease(int IdCompany, string ReleaseNumber, int IdSupplier) {
            IList<Release> releases = null;
            ReleaseFinder finder = new ReleaseFinder();
            Release ret = null;

            // The finder filters by culture, release number and company. The first match is
            // returned, or null when nothing matches.
            finder.Culture = li.Culture;
            
            finder.ReleaseNumber = ReleaseNumber;
            finder.IdCompany = IdCompany;

            try {
                releases = this.Select(finder);
                if (releases != null && releases.Count > 0) {
                    ret = releases[0];
                }
            } catch (Exception ex) {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Gets a releases, validating if the release number and supplier
        /// are valid for a selected company and such release is for a given part
        /// </summary>
        /// <param name="IdCompany">Client unique identifier</param>
        /// <param name="ReleaseNumber">Release number</param>
        /// <param name="IdSupplier">Supplier unique identifier</param>
        /// <param name="IdPart">Part unique identifier</param>
        /// <exception cref="Exception"></exception> 
        public Release IsValidRelease(int IdCompany, string ReleaseNumber, int IdSupplier, int IdPart) {
            IList<Release> releases = null;
            ReleaseFinder finder = new ReleaseFinder();
            Release ret = null;

            finder.Culture = li.Culture;
            finder.ReleaseNumber = ReleaseNumber;

            finder.IdCompany = IdCompany;
            
            // Adds the part model filter, so a release number that exists for the company under a
            // different part returns null.
            finder.IdPartModel= IdPart;
            try
            {
                releases = this.Select(finder);
                if (releases != null && releases.Count > 0)
                {
                    ret = releases[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Automatically authorizes a release if its quantity or transport date is within the tolerance
        /// </summary>
        /// <param name="IdRelease"></param>
        /// <returns></returns>
        public bool AutomaticAuthorization(int IdRelease) {
            ReleaseDetailFinder rdf = new ReleaseDetailFinder();
            rdf.IdRelease = IdRelease;
            ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
            // The details are read from storage by release id rather than taken from a Release
            // object, so unsaved in-memory changes do not affect the result.
            IList<ReleaseDetail> releaseDetails = rdBLL.SelectAllFromRelease(rdf);
            Release release = this.Select(IdRelease);
            PartsXSupplier partXSupplier = this.SelectPartRelatedToRelease(IdRelease);
            // Starts as true, so a release with no details is reported as authorizable. Once any
            // detail falls out of range, the result stays false.
            bool ret = true;

            decimal quantity;
            decimal max;
            decimal min;

            DateTime dateConfirmed;
            DateTime dateAuthorized;

            foreach (ReleaseDetail detail in releaseDetails) {
                // The tolerance is a percentage of the requested quantity and gives a symmetric
                // band. With Quantity 200 and a decimal Tolerance of 5, the margin is 10, so a
                // ConfirmedQuantity from 190 to 210 passes and 211 fails.
                quantity = detail.Quantity
                    * (partXSupplier.Tolerance / 100);
                max = detail.Quantity + quantity;
                min = detail.Quantity - quantity;

                // Both dates are cast from their stored values, so each detail needs a confirmed
                // date and a date. Only the calendar day is compared below, so the time of day is
                // ignored.
                dateConfirmed = (DateTime) detail.ConfirmedDate;
                dateAuthorized = (DateTime) detail.Date;

                // A detail fails if its confirmed quantity leaves the band or its confirmed day
                // differs from the requested day. The loop keeps going, but the result cannot
                // return to true.
                if (detail.ConfirmedQuantity > max || detail.ConfirmedQuantity < min
                    || dateAuthorized.Date != dateConfirmed.Date) {
                    ret = false;                    
                }
            }

            return ret;
        }

        /// <summary>
        /// Automatically authorizes a firm release if its quantity or transport date is within the tolerance
        /// </summary>
        /// <param name="release"></param>
        /// <returns></returns>
        public bool AutomaticAuthorizationFinal(Release release) {
            ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
            // Works on the in-memory release that is passed in, so the Selected flags and the
            // confirmed children already loaded into it decide the result.
            PartsXSupplier partXSupplier = this.SelectPartRelatedToRelease(release.IdRelease);
            bool ret = true;

            decimal quantity;
            decimal max;
            decimal min;

            DateTime firmConfirm;
            DateTime firnConfirmed;

            foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails) {
                if (release_firmEvent.Selected)
                {
                    // Here the band is centred on the first confirmation. With ConfirmedQuantity
                    // 100 and a decimal Tolerance of 10, a FinalConfirmedQuantity from 90 to 110
                    // passes.
                    quantity = release_firmEvent.ConfirmedQuantity
                        * (partXSupplier.Tolerance / 100);
                    max = release_firmEvent.ConfirmedQuantity + quantity;
                    min = release_firmEvent.ConfirmedQuantity - quantity;

                    // FinalConfirmedDate is compared by day with ConfirmedDate, not with the
                    // original Date.
                    firmConfirm = (DateTime)release_firmEvent.ConfirmedDate;
                    firnConfirmed = (DateTime)release_firmEvent.FinalConfirmedDate;

                    if (release_firmEvent.FinalConfirmedQuantity > max || release_firmEvent.FinalConfirmedQuantity < min
                        || firmConfirm.Date != firnConfirmed.Date)
                    {
                        ret = false;
                    }
                }

                // Any selected confirmed child makes the release ineligible whatever its
                // quantities. Automatic final authorization is therefore possible only when the
                // selection holds firm details alone.
                foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails)
                {
                    if (firmFinalEvent.Selected)
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Given an idRelease validate to know if such release has firm final events
        /// in second confirmation period
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackValidationException"></exception>
        /// <exception cref="SupplyTrackUnhandledException"></exception>        
        public bool HasEventsForFinalConfirmation(int idRelease) {
            bool ret = false;
            try {
                // A non-positive id fails with validation code BLL268 before any query runs.
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");
                Release release = SelectRelease(idRelease);
                ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);

                // A release that is not found yields false rather than an error.
                if (release != null) {
                    ReleaseDetailFinder rdf = new ReleaseDetailFinder();
                    rdf.IdRelease = release.IdRelease;
                    rdf.Firm = true;
                    // The firm details are reloaded into the release object itself, replacing any
                    // list it held before.
                    release.LstFirmDetails = this.SelectReleaseDetail(rdf);
                    // A fresh finder is used for the children so that the IdRelease and Firm
                    // filters do not also narrow the lookup by parent detail. From here on only
                    // IdReleaseDetailP is set on it.
                    rdf = new ReleaseDetailFinder();
                    foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails) {
                        // A firm detail qualifies when it is "A" with no final authorization date,
                        // or "R" with one. In both cases ReleaseDetailBLL must also report that
                        // the detail is in the second confirmation period.
                        if (((release_firmEvent.Status == "A" && release_firmEvent.FinalAuthorizationDate == null)
                            || (release_firmEvent.Status == "R" && release_firmEvent.FinalAuthorizationDate != null))
                            && rdBLL.IsInSecondConfirmationPeriod(release_firmEvent.IdReleaseDetail)) {
                            ret = true;
                        }

                        rdf.IdReleaseDetailP = release_firmEvent.IdReleaseDetail;
                        release_firmEvent.LstConfirmedDetails = this.SelectReleaseDetail(rdf);
                        foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails) {
                            // The grouping differs for children. An "A" child with no final
                            // authorization date qualifies at any time, while an "R" child with a
                            // final authorization date also needs the second confirmation period.
                            if ((firmFinalEvent.Status == "A"
                                && firmFinalEvent.FinalAuthorizationDate == null)
                                || (firmFinalEvent.Status == "R" && firmFinalEvent.FinalAuthorizationDate != null
                                    && rdBLL.IsInSecondConfirmationPeriod(firmFinalEvent.IdReleaseDetail))) {
                                ret = true;
                            }
                        }
                    }
                }

                return ret;
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Given an idRelease validate to know if such release has firm/firm final events
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackValidationException"></exception>
        /// <exception cref="SupplyTrackUnhandledException"></exception>        
        public bool HasEventsForConfirmation(int idRelease) {
            bool ret = false;
            try {
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");
                Release release = SelectRelease(idRelease);
                ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
                // A release with DateAcceptedFinal set never reports events awaiting confirmation.
                if (release != null && release.DateAcceptedFinal == null)
                {
                    ReleaseDetailFinder rdf = new ReleaseDetailFinder();
                    rdf.IdRelease = release.IdRelease;
                    rdf.Firm = true;
                    release.LstFirmDetails = this.SelectReleaseDetail(rdf);
                    rdf = new ReleaseDetailFinder();
                    foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails)
                    {
                        // Status "N", or "R" without a final confirmation date, marks a detail as
                        // still open for confirmation. The same test applies to the confirmed
                        // children.
                        if (release_firmEvent.Status == "N" || (release_firmEvent.Status == "R" 
                            && release_firmEvent.FinalConfirmationDate == null))
                        {
                            ret = true;
                        }

                        rdf.IdReleaseDetailP = release_firmEvent.IdReleaseDetail;
                        release_firmEvent.LstConfirmedDetails = this.SelectReleaseDetail(rdf);
                        foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails)
                        {
                            if (firmFinalEvent.Status == "N" || (firmFinalEvent.Status == "R"
                                && firmFinalEvent.FinalConfirmationDate == null))
                            {
                                ret = true;
                            }
                        }
                    }
                }

                return ret;
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Given an idRelease validate to know if such release has firm/firm final events that
        /// can be finally authorized
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackValidationException"></exception>
        /// <exception cref="SupplyTrackUnhandledException"></exception>        
        public bool HasEventsForFinalAuthorization(int idRelease) {
            bool ret = false;
            try {
                // This check and the ones after it wrap their reads in a transaction that is
                // committed just before returning. The BLL268 throw comes after BeginTransaction,
                // so the catch block rolls that transaction back.
                mapper.BeginTransaction();
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");
                Release release = SelectRelease(idRelease);
                ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
                if (release != null) {
                    ReleaseDetailFinder rdf = new ReleaseDetailFinder();
                    rdf.IdRelease = release.IdRelease;
                    rdf.Firm = true;
                    release.LstFirmDetails = this.SelectReleaseDetail(rdf);
                    rdf = new ReleaseDetailFinder();
                    foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails)
                    {
                        // A detail qualifies once its final step has begun: "R" with a final
                        // authorization date, or "C" with a final confirmation date. Children are
                        // tested the same way.
                        if (((release_firmEvent.Status == "R" && release_firmEvent.FinalAuthorizationDate != null)
                            || (release_firmEvent.Status == "C" && release_firmEvent.FinalConfirmationDate != null)))
                        {
                            ret = true;
                        }

                        rdf.IdReleaseDetailP = release_firmEvent.IdReleaseDetail;
                        release_firmEvent.LstConfirmedDetails = this.SelectReleaseDetail(rdf);
                        foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails)
                        {
                            if (((firmFinalEvent.Status == "R"
                                && firmFinalEvent.FinalAuthorizationDate != null)
                                || (firmFinalEvent.Status == "C" && firmFinalEvent.FinalConfirmationDate != null)))
                            {
                                ret = true;
                            }
                        }
                    }
                }
                mapper.CommitTransaction();
                return ret;
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Given an idRelease validate to know if such release has firm/firm final events that
        /// can be authorized
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackValidationException"></exception>
        /// <exception cref="SupplyTrackUnhandledException"></exception>        
        public bool HasEventsForAuthorization(int idRelease) {
            bool ret = false;
            try {
                mapper.BeginTransaction();
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");
                Release release = SelectRelease(idRelease);
                ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
                // As in the confirmation check, a release that is already finally accepted has
                // nothing to authorize.
                if (release != null && release.DateAcceptedFinal == null) {
                    ReleaseDetailFinder rdf = new ReleaseDetailFinder();
                    rdf.IdRelease = release.IdRelease;
                    rdf.Firm = true;
                    release.LstFirmDetails = this.SelectReleaseDetail(rdf);
                    rdf = new ReleaseDetailFinder();
                    foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails)
                    {
                        // This mirrors the final-authorization test. The same two statuses qualify
                        // only while the matching final date is still empty.
                        if (((release_firmEvent.Status == "R" && release_firmEvent.FinalAuthorizationDate == null)
                            || (release_firmEvent.Status == "C" && release_firmEvent.FinalConfirmationDate == null)))
                        {
                            ret = true;
                        }

                        rdf.IdReleaseDetailP = release_firmEvent.IdReleaseDetail;
                        release_firmEvent.LstConfirmedDetails = this.SelectReleaseDetail(rdf);
                        foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails)
                        {
                            if (((firmFinalEvent.Status == "R"
                                && firmFinalEvent.FinalAuthorizationDate == null)
                                || (firmFinalEvent.Status == "C" && firmFinalEvent.FinalConfirmationDate == null)))
                            {
                                ret = true;
                            }
                        }
                    }
                }
                
                mapper.CommitTransaction();
                return ret;
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Given an idRelease validate to know if such release has firm/firm final events that
        /// can be rejected
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackValidationException"></exception>
        /// <exception cref="SupplyTrackUnhandledException"></exception>        
        public bool HasEventsForRejection(int idRelease) {
            bool ret = false;
            try {
                mapper.BeginTransaction();
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");
                Release release = SelectRelease(idRelease);
                ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
                if (release != null && release.DateAcceptedFinal == null)
                {
                    ReleaseDetailFinder rdf = new ReleaseDetailFinder();
                    rdf.IdRelease = release.IdRelease;
                    rdf.Firm = true;
                    release.LstFirmDetails = this.SelectReleaseDetail(rdf);
                    rdf = new ReleaseDetailFinder();
                    foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails)
                    {
                        // Details that are "A" and not yet finally authorized, or "C" and not yet
                        // finally confirmed, count as open for rejection.
                        if (((release_firmEvent.Status == "A" && release_firmEvent.FinalAuthorizationDate == null)
                            || (release_firmEvent.Status == "C" && release_firmEvent.FinalConfirmationDate == null)))
                        {
                            ret = true;
                        }

                        rdf.IdReleaseDetailP = release_firmEvent.IdReleaseDetail;
                        release_firmEvent.LstConfirmedDetails = this.SelectReleaseDetail(rdf);
                        foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails)
                        {
                            if (((firmFinalEvent.Status == "A"
                                && firmFinalEvent.FinalAuthorizationDate == null)
                                || (firmFinalEvent.Status == "C" && firmFinalEvent.FinalConfirmationDate == null)))
                            {
                                ret = true;
                            }
                        }
                    }
                }

                mapper.CommitTransaction();
                return ret;
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Given an idRelease validate to know if such release has firm/firm final events that
        /// can be finally rejected
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackValidationException"></exception>
        /// <exception cref="SupplyTrackUnhandledException"></exception>        
        public bool HasEventsForFinalRejection(int idRelease)
        {
            bool ret = false;
            try
            {
                mapper.BeginTransaction();
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");
                Release release = SelectRelease(idRelease);
                ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
                if (release != null)
                {
                    ReleaseDetailFinder rdf = new ReleaseDetailFinder();
                    rdf.IdRelease = release.IdRelease;
                    rdf.Firm = true;
                    release.LstFirmDetails = this.SelectReleaseDetail(rdf);
                    rdf = new ReleaseDetailFinder();
                    foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails)
                    {
                        // Only "C" details that have a final confirmation date count, at both
                        // levels, and DateAcceptedFinal is not checked here.
                        if (release_firmEvent.Status == "C" && release_firmEvent.FinalConfirmationDate != null)
                        {
                            ret = true;
                        }

                        rdf.IdReleaseDetailP = release_firmEvent.IdReleaseDetail;
                        release_firmEvent.LstConfirmedDetails = this.SelectReleaseDetail(rdf);
                        foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails)
                        {
                            if (firmFinalEvent.Status == "C" && firmFinalEvent.FinalConfirmationDate != null)
                            {
                                ret = true;
                            }
                        }
                    }
                }

                mapper.CommitTransaction();
                return ret;
            }
            catch (SupplyTrackException su)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Given an idRelease validate to know if such release has firm/firm final events that
        /// can be cancelled
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackValidationException"></exception>
        /// <exception cref="SupplyTrackUnhandledException"></exception>        
        public bool HasEventsForFinalCancelation(int idRelease) {
            bool ret = false;
            try {
                mapper.BeginTransaction();
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");
                Release release = SelectRelease(idRelease);
                ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
                if (release != null) {
                    ReleaseDetailFinder rdf = new ReleaseDetailFinder();
                    rdf.IdRelease = release.IdRelease;
                    rdf.Firm = true;
                    release.LstFirmDetails = this.SelectReleaseDetail(rdf);
                    rdf = new ReleaseDetailFinder();
                    foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails)
                    {
                        // The cancel rule is left to ReleaseDetailBLL.CanCancelEvent, applied to
                        // every firm detail and every confirmed child.
                        if (rdBLL.CanCancelEvent(release_firmEvent)) {
                            ret = true;
                        }

                        rdf.IdReleaseDetailP = release_firmEvent.IdReleaseDetail;
                        release_firmEvent.LstConfirmedDetails = this.SelectReleaseDetail(rdf);
                        foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails)
                        {
                            if (rdBLL.CanCancelEvent(firmFinalEvent))
                            {
                                ret = true;
                            }
                        }
                    }
                }

                mapper.CommitTransaction();
                return ret;
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Given an idRelease validate to know if such release has firm/firm final events with firm final confirmation
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        /// <exception cref="SupplyTrackValidationException"></exception>
        /// <exception cref="SupplyTrackUnhandledException"></exception>        
        public bool HasFinalConfirmation(int idRelease) {
            bool ret = false;
            try {
                mapper.BeginTransaction();
                if (idRelease <= 0) throw new SupplyTrackValidationException("BLL268");
                Release release = SelectRelease(idRelease);
                ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(this.li);
                if (release != null)
                {
                    ReleaseDetailFinder rdf = new ReleaseDetailFinder();
                    rdf.IdRelease = release.IdRelease;
                    rdf.Firm = true;
                    release.LstFirmDetails = this.SelectReleaseDetail(rdf);
                    rdf = new ReleaseDetailFinder();
                    foreach (ReleaseDetail release_firmEvent in release.LstFirmDetails)
                    {
                        // Any detail at either level with a final confirmation date makes the
                        // result true, whatever its status.
                        if (release_firmEvent.FinalConfirmationDate != null) {
                            ret = true;
                        }

                        rdf.IdReleaseDetailP = release_firmEvent.IdReleaseDetail;
                        release_firmEvent.LstConfirmedDetails = this.SelectReleaseDetail(rdf);
                        foreach (ReleaseDetail firmFinalEvent in release_firmEvent.LstConfirmedDetails)
                        {
                            if (firmFinalEvent.FinalConfirmationDate != null)
                            {
                                ret = true;
                            }
                        }
                    }
                }

                mapper.CommitTransaction();
                return ret;
            } catch (SupplyTrackException su) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw su;
            } catch (Exception ex) {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Validates the business logic of a release
        /// </summary>
        /// <param name="release"></param>
        /// <exception cref="SupplyTrackValidationException"></exception>
        private void Validate(Release release)
        {
            // The checks run in a fixed order and stop at the first failure, each with its own
            // code, so a caller sees one problem at a time.
            if (release.Date == null)
            {
                throw new SupplyTrackValidationException("BLL256");
            }
            if (release.IdSupplierLocation < 1)
            {
                throw new SupplyTrackValidationException("BLL257");
            }
            if (release.IdCustomerLocation < 1)
            {
                throw new SupplyTrackValidationException("BLL258");
            }
            if (release.IdOriginLocation < 1)
            {
                throw new SupplyTrackValidationException("BLL259");
            }
            if (release.IdDestinationLocation < 1)
            {
                throw new SupplyTrackValidationException("BLL260");
            }
            if (release.IdOrderDetail < 1)
            {
                throw new SupplyTrackValidationException("BLL261");
            }
            // The order detail is loaded even when a configuration id is given, because its
            // quantity is copied onto the release later.
            OrdenDetalle orderDetail = SelectOrderDetail(release.IdOrderDetail);
            ReleaseConfigurationFinder configFinder = new ReleaseConfigurationFinder();            
            // An explicit configuration id takes precedence. Otherwise the configuration is
            // searched by the four locations, the order detail's part and the type, with the
            // release date as both ends of the date range.
            if(release.IdReleaseConfiguration > 0)
                configFinder.IdReleaseConfiguration = release.IdReleaseConfiguration;
            else
            {
                configFinder.IdSupplierLocation = release.IdSupplierLocation;
                configFinder.IdCustomerLocation = release.IdCustomerLocation;
                configFinder.IdOriginLocation = release.IdOriginLocation;
                configFinder.IdDestinationLocation = release.IdDestinationLocation;
                configFinder.IdPartModel = orderDetail.IdParte;
                configFinder.InitialDate = release.Date;
                configFinder.FinalDate = release.Date;
                configFinder.SearchConfiguration = true;
                configFinder.Type = release.Type;
            }
            IList<ReleaseConfiguration> lstConfiguration = SelectReleaseConfiguration(configFinder);
            ReleaseFinder finder = new ReleaseFinder();
            IList<Release> lstReleases = null;
            // Only an exactly empty string triggers number generation. A null Number goes to the
            // uniqueness branch instead.
            if (release.Number == string.Empty)
            {
                // A number can be generated only when the first matching configuration enables
                // consecutive numbers. Otherwise validation fails with BLL265.
                if (lstConfiguration.Count > 0 &&
                    lstConfiguration[0].GenerateNumberConsecutives)
                {
                    // The existing releases for the same locations and order detail form the
                    // numbering sequence. When there are none, the new release gets "1".
                    finder.IdSupplierLocation = release.IdSupplierLocation;
                    finder.IdCustomerLocation = release.IdCustomerLocation;
                    finder.IdOriginLocation = release.IdOriginLocation;
                    finder.IdDestinationLocation = release.IdDestinationLocation;
                    finder.IdOrderDetail = release.IdOrderDetail;
                    lstReleases = SelectRelease(finder);
                    if (lstReleases.Count == 0)
                    {
                        release.Number = "1";
                    }
                    else
                    {
                        // We obtain the releaseFather record to obtain the next number con generate
                        Double num = 0;
                        // The next number comes from the last release in the order SelectRelease
                        // returns, so "12" becomes "13".
                        release.Number = lstReleases[lstReleases.Count - 1].Number;
                        if (Double.TryParse(release.Number, out num))
                        {
                            num++;
                            release.Number = num.ToString();
                        }
                        else
                        {
                            // Validamos si contiene guiones
                            if (release.Number.Contains("-")
                                && release.Number.LastIndexOf("-") < (release.Number.Length - 1))
                            {
                                // Validamos si el valor después del guión es numerial
                                string substring = release.Number.Substring(release.Number.LastIndexOf("-") + 1);
                                bool isnumeric = Double.TryParse(substring, out num);
                                num++;
                                if (isnumeric)
                                {
                                    release.Number = release.Number.Substring(0, release.Number.LastIndexOf("-"));
                                }
                                release.Number = release.Number + "-" + num;
                            }
                            else
                            {
                                // Without a usable dash suffix, "-1" is appended, so "AB" becomes
                                // "AB-1" and "A-" becomes "A--1".
                                release.Number = release.Number + "-1";
                            }
                        }
                    }
                }
                else
                {
                    throw new SupplyTrackValidationException("BLL265");
                }
            }
            else
            {
                // A supplied number must be unique within the company, the four locations and the
                // order detail. Any match fails with BLL262.
                finder.IdCompany = release.IdCompany;
                finder.IdSupplierLocation = release.IdSupplierLocation;
                finder.IdCustomerLocation = release.IdCustomerLocation;
                finder.IdOriginLocation = release.IdOriginLocation;
                finder.IdDestinationLocation = release.IdDestinationLocation;
                finder.IdOrderDetail = release.IdOrderDetail;
                finder.ReleaseNumber = release.Number;
                lstReleases = SelectRelease(finder);
                if (lstReleases.Count > 0)
                    throw new SupplyTrackValidationException("BLL262");
            }

            // A release with no previous release must be the first one for its order detail,
            // origin, destination and type. If one already exists, validation fails with BLL280.
            if (release.IdPreviousRelease < 1)
            {
                finder = new ReleaseFinder();
                finder.IdOrderDetail = release.IdOrderDetail;
                finder.IdOriginLocation = release.IdOriginLocation;
                finder.IdDestinationLocation = release.IdDestinationLocation;
                finder.Type = release.Type;
                lstReleases = SelectRelease(finder);
                if (lstReleases.Count > 0)
                {
                    throw new SupplyTrackValidationException("BLL280");
                }
            }
            // The order quantity is always taken from the order detail, overwriting any value the
            // caller set.
            release.OrderQuantity = orderDetail.CantidadUMC;

            // The content checks below run only when the AllowInsertEmptyRelease setting is false.
            if (new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameBool("AllowInsertEmptyRelease").BoolResult == false)
            {
                if (release.LstFirmDetails.Count + release.LstForeCastDetails.Count == 0)
                {
                    throw new SupplyTrackValidationException("BLL264");
                }

                // The last forecast detail is used when any forecasts exist; otherwise the last
                // firm detail is used. Its Accumulated value is what gets compared with the order
                // quantity.
                ReleaseDetail lastDetail = null;
                if (release.LstFirmDetails.Count > 0)
                {
                    lastDetail = release.LstFirmDetails[release.LstFirmDetails.Count - 1];
                }
                if (release.LstForeCastDetails.Count > 0)
                {
                    lastDetail = release.LstForeCastDetails[release.LstForeCastDetails.Count - 1];
                }
                // Exceeding the order quantity fails with BLL263. For example, Accumulated 1200
                // against an OrderQuantity of 1000 fails, while 1000 passes.
                if (lastDetail.Accumulated > release.OrderQuantity)
                {
                    throw new SupplyTrackValidationException("BLL263");
                }
                // A DateMax of null or DateTime.MinValue means there is no limit. Otherwise the
                // last detail's date must not be later than DateMax, or validation fails with
                // BLL266.
                if (release.DateMax != null && release.DateMax > DateTime.MinValue && (lastDetail.Date > release.DateMax))
                {
                    throw new SupplyTrackValidationException("BLL266");
                }
            }
        }
    }
}
