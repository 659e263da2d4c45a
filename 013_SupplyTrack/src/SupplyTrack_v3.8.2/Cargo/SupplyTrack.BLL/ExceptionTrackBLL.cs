/*
 * Business rules for exception records attached to purchase, release, max-min, transport, WMS and
 * invoice documents, sitting between callers and ExceptionsTrackDAL. The InsertException overloads
 * turn a document id and a document name or enum into an ExceptionTrack plus a DocumentIdentifier.
 * Most of them then pass through Insert, which makes sure a document reference exists and either
 * updates the exception already tied to that reference or inserts a new one. The milestone-based
 * overload instead ties the exception to the document's last milestone or creates the reference
 * and milestone itself. The Select methods mostly set the shared mapper on a new DAL and wrap
 * failures with the connection, login and current request URL, while the status update also
 * confirms the exception's milestone confirmations.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Brimelor.Shared.Enums;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;
using Brimelor.Shared.Loggin;
using SupplyTrack.Enums;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Exception-tracking logic built on GenericBLL, keyed by int and queried through
    /// ExceptionTrackFinder; each method creates its own ExceptionsTrackDAL instead of holding one.
    /// </summary>
    public class ExceptionTrackBLL : GenericBLL<ExceptionTrack, ExceptionsTrackDAL, int, ExceptionTrackFinder>
    {
        
        /// <summary>
        /// The login info is handed to the base, and the methods below read it back as li, login
        /// and idCompany for stamping records and building other BLLs.
        /// </summary>
        public ExceptionTrackBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }


        /// <summary>
        /// Inserts an exception only when idDocument is positive; smaller values do nothing, and
        /// the id produced by Insert is not returned.
        /// </summary>
        public void InsertException(int idDocument, string NombreDocumento, bool Critico)
        {
            if (idDocument > 0)
            {
                ExceptionTrack exception = new ExceptionTrack();
                DocumentIdentifier documentID = new DocumentIdentifier();
                // The name picks the identifier field, so "Release" with id 42 sets
                // IdPurchaseRelease to 42. A name that matches no case leaves TipoDocumento and
                // every identifier field unset, yet Insert still runs.
                switch (NombreDocumento)
                {
                    case "DetalleFactura":
                        exception.TipoDocumento = NombreDocumento;
                        documentID.IdPurchaseInvoiceDetail = idDocument;
                        break;
                    case "DetalleFacturaServicio":
                        exception.TipoDocumento = NombreDocumento;
                        documentID.IdLogistInvoiceDetail = idDocument;
                        break;
                    case "Release":
                        exception.TipoDocumento = NombreDocumento;
                        documentID.IdPurchaseRelease = idDocument;
                        break;
                    case "MaxMinEvent":
                        exception.TipoDocumento = NombreDocumento;
                        documentID.IdMaxMIn = idDocument;
                        break;
                }
                this.Insert(exception, documentID);
            }
        }

        /// <summary>
        /// Builds a new record from a template, copying cause, forum, notes and criticality and
        /// filling actor and entity defaults. Returns -1 when idDocument is not positive, otherwise
        /// whatever Insert returns.
        /// </summary>
        public int InsertException(int idDocument, DocumentGeneralType docType, ExceptionTrack objException)
        {
            int result = -1;
            if (idDocument > 0)
            {
                ExceptionTrack exception = new ExceptionTrack();
                DocumentIdentifier documentID = new DocumentIdentifier();
                // The enum member's name is stored as the document type text.
                exception.TipoDocumento = docType.ToString();
                exception.Critico = objException.Critico;
                exception.IdCausa = objException.IdCausa;
                exception.IdForo = objException.IdForo;
                exception.Observaciones = objException.Observaciones;
                // Stamped with local server time, together with the company and login of the
                // current user.
                exception.Fecha = DateTime.Now;
                exception.Compania = this.idCompany;
                exception.Login = this.login;

                // A positive actor id on the template wins. Zero or negative asks DynamicActorsBLL
                // for the default actor of this document type; if none comes back, the actor id
                // keeps the value a new ExceptionTrack starts with.
                if (objException.IdFactorActor > 0)
                {
                    exception.IdFactorActor = objException.IdFactorActor;
                }
                else
                {
                    //Se captura el actor default para el tipo de documento
                    DynamicActorsBLL objActorBLL = new DynamicActorsBLL(li);
                    DynamicActors objActor = new DynamicActors();
                    objActor = objActorBLL.SelectDynamicActorDefaultByDocument(docType);
                    if (objActor != null)
                    {
                        exception.IdFactorActor = objActor.IdDynamicActor;
                    }                
                }

                // A non-positive entity id falls back to the logged-in company.
                if (objException.IdFactorEntity > 0)
                {
                    exception.IdFactorEntity = objException.IdFactorEntity;
                }
                else
                {
                    exception.IdFactorEntity = li.IdCompany;
                }

                if (objException.IdFactorUser != string.Empty)
                    exception.IdFactorUser = objException.IdFactorUser;

                // The punctuation id is copied unconditionally, with no fallback.
                exception.IdPunctuation = objException.IdPunctuation;

                // Insert decides between updating the exception already linked to the document
                // reference and inserting a new one.
                result = this.Insert(exception, documentID);
            }
            return result;
        }

        /// <summary>
        /// Insert variant where the caller supplies cause, forum, cause-factor actor and notes
        /// directly; returns -1 for a non-positive idDocument.
        /// </summary>
        public int InsertException(int idDocument, string NombreDocumento, bool Critico, int idCausa, int idForo, int idCauseFactor, string observaciones)
        {
            int result = -1;
            if (idDocument > 0)
            {
                ExceptionTrack exception = new ExceptionTrack();
                DocumentIdentifier documentID = new DocumentIdentifier();
                // "ReleaseEvent" fills IdReleaseDetail, while "Release" fills IdPurchaseRelease;
                // other names leave the identifier empty.
                switch (NombreDocumento)
                {
                    case "DetalleFactura":
                        documentID.IdPurchaseInvoiceDetail = idDocument;
                        exception.TipoDocumento = NombreDocumento;
                        break;
                    case "ReleaseEvent":
                        documentID.IdReleaseDetail = idDocument;
                        break;
                    case "Release":
                        documentID.IdPurchaseRelease = idDocument;
                        break;
                    case "MaxMinEvent":
                        documentID.IdMaxMIn = idDocument;
                        break;
                }
                // TipoDocumento is set here for every name, whether or not the switch matched it.
                exception.TipoDocumento = NombreDocumento;
                exception.Critico = Critico;
                exception.IdCausa = idCausa;
                // The idCauseFactor argument is stored as the actor id, with no default-actor
                // lookup.
                exception.IdFactorActor = idCauseFactor;
                exception.IdForo = idForo;
                exception.Fecha = DateTime.Now;
                exception.Observaciones = observaciones;
                exception.Compania = this.idCompany;
                exception.Login = this.login;

                result = this.Insert(exception, documentID);
            }
            return result;
        }

        /// <summary>
        /// Enum-based insert that also covers TransportDocument and WMSReception, and records
        /// punctuation, creator and the company as the factor entity.
        /// </summary>
        public int InsertException(int idDocument, DocumentType docType, bool Critico, int idCausa, int idForo, int idCauseFactor, string observaciones, int idPunctuation, string createdBy)
        {
            int result = -1;
            if (idDocument > 0)
            {
                ExceptionTrack exception = new ExceptionTrack();
                DocumentIdentifier documentID = new DocumentIdentifier();
                // Each handled DocumentType sets exactly one DocumentIdentifier field; any other
                // member leaves the identifier empty before Insert.
                switch (docType)
                {
                    case DocumentType.PurchaseInvoiceDetail:
                        documentID.IdPurchaseInvoiceDetail = idDocument;
                        break;
                    case DocumentType.ReleaseEvent:
                        documentID.IdReleaseDetail = idDocument;
                        break;
                    case DocumentType.Release:
                        documentID.IdPurchaseRelease = idDocument;
                        break;
                    case DocumentType.MaxMinEvent:
                        documentID.IdMaxMIn = idDocument;
                        break;
                    case DocumentType.TransportDocument:
                        documentID.IdTransportDocument = idDocument;
                        break;
                    case DocumentType.WMSReception:
                        documentID.IdWMS = idDocument;
                        break;
                }
                exception.TipoDocumento = Enum.GetName(typeof(DocumentGeneralType), docType);
                exception.Critico = Critico;
                exception.IdCausa = idCausa;
                exception.IdFactorActor = idCauseFactor;
                exception.IdForo = idForo;
                exception.Fecha = DateTime.Now;
                exception.Observaciones = observaciones;
                exception.Compania = this.idCompany;
                exception.Login = this.login;
                exception.IdPunctuation = idPunctuation;
                exception.CreatedBy = createdBy;
                // The entity is always the logged-in company here, unlike the template overload,
                // which keeps a positive value from the caller.
                exception.IdFactorEntity = li.IdCompany;

                result = this.Insert(exception, documentID);
            }
            return result;
        }

        /// <summary>
        /// String-based insert with punctuation; it accepts the service-invoice detail name, which
        /// the shorter string overload at the cause/forum level does not.
        /// </summary>
        public int InsertException(int idDocument, string NombreDocumento, bool Critico, int idCausa, int idForo, int idCauseFactor, string observaciones, int idPunctuation, string createdBy)
        {
            int result = -1;
            if (idDocument > 0)
            {
                ExceptionTrack exception = new ExceptionTrack();
                DocumentIdentifier documentID = new DocumentIdentifier();
                switch (NombreDocumento)
                {
                    case "DetalleFactura":
                        documentID.IdPurchaseInvoiceDetail = idDocument;
                        exception.TipoDocumento = NombreDocumento;
                        break;
                    case "DetalleFacturaServicio":
                        documentID.IdLogistInvoiceDetail = idDocument;
                        exception.TipoDocumento = NombreDocumento;
                        break;
                    case "ReleaseEvent":
                        documentID.IdReleaseDetail = idDocument;
                        break;
                    case "Release":
                        documentID.IdPurchaseRelease = idDocument;
                        break;
                    case "MaxMinEvent":
                        documentID.IdMaxMIn = idDocument;
                        break;
                }

                // As in the other string overloads, the raw name becomes TipoDocumento for every
                // case.
                exception.TipoDocumento = NombreDocumento;
                exception.Critico = Critico;
                exception.IdCausa = idCausa;
                exception.IdFactorActor = idCauseFactor;
                exception.IdForo = idForo;
                exception.Fecha = DateTime.Now;
                exception.Observaciones = observaciones;
                exception.Compania = this.idCompany;
                exception.Login = this.login;
                exception.IdPunctuation = idPunctuation;

                result = this.Insert(exception, documentID);
            }
            return result;
        }

        /// <summary>
        /// Looks up the first exception for one document. The DAL here gets no mapper, and the
        /// finder field set depends on docType.
        /// </summary>
        public ExceptionTrack selectExDoc(int idDoc, DocumentType docType)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            ExceptionTrackFinder objFinder = new ExceptionTrackFinder();
            ExceptionTrack objData = new ExceptionTrack();
            // A non-positive id returns an empty ExceptionTrack rather than null, while a valid id
            // with no match returns null, so callers can tell an unset reference from a missing
            // exception.
            if (idDoc > 0)
            {
                try
                {
                    // A DocumentType with no case leaves the finder without a document filter
                    // before the DAL query.
                    switch (docType)
                    {
                        case DocumentType.PurchaseInvoiceDetail:
                            objFinder.IdDetalleFactura = idDoc;
                            break;
                        case DocumentType.Release:
                            objFinder.IdRelease = idDoc;
                            break;
                        case DocumentType.MaxMinEvent:
                            objFinder.IdMaxMinEvent = idDoc;
                            break;
                        case DocumentType.Coverage:
                            objFinder.IdReporteCoberturas = idDoc;
                            break;
                        case DocumentType.ReleaseEvent:
                            objFinder.IdReleaseDetail = idDoc;
                            break;
                        case DocumentType.TransportDocument:
                            objFinder.IdDocumentoTransporte = idDoc;
                            break;
                        case DocumentType.PurchaseInvoiceService:
                            objFinder.IdDetalleFacturaServicio = idDoc;
                            break;
                        case DocumentType.WMSReception:
                            objFinder.IdWMSReception = idDoc;
                            break;
                    }
                    // Only the first row is used when several exceptions match.
                    IList<ExceptionTrack> background = objDAL.selectDocument(objFinder);
                    if (background.Count > 0)
                    {
                        return background[0];
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    // Any failure is rethrown as a plain Exception whose message is "Error "
                    // followed by the original message.
                    throw new Exception("Error " + ex.Message);
                }
            }
            else //No existe la referencia para la excepcion, se debe definir como no existe
                return objData;
        }

        /// <summary>
        /// Dispute listing for data-bound controls. A SupplyTrackException is rethrown as is after
        /// rolling back any open mapper session, and any other error is rolled back and wrapped.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public IList<ExceptionTrack> SelectExceptionDispute(ExceptionTrackFinder param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;
            IList<ExceptionTrack> result = null;

            try
            {
                result = objDAL.SelectExceptionDispute(param);
            }
            catch (SupplyTrackException supEx)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Building the wrapper reads HttpContext.Current.Request, so this path relies on
                // running inside an ASP.NET request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }

        /// <summary>
        /// Lists the exceptions for one packing list by putting the id in a fresh finder; unlike
        /// the dispute queries, it does no rollback on failure.
        /// </summary>
        public IList<ExceptionTrack> SelectExceptionByPackingList(int idPackingList)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;
            IList<ExceptionTrack> result = null;
            ExceptionTrackFinder finder = new ExceptionTrackFinder();
            finder.IdPackingList = idPackingList;

            try
            {
                result = objDAL.SelectExceptionByPackingList(finder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }


        /// <summary>
        /// Same error handling as SelectExceptionDispute, used to find disputes that need a
        /// notification.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public IList<ExceptionTrack> SelectExceptionForDisputeNotification(ExceptionTrackFinder param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;
            IList<ExceptionTrack> result = null;

            try
            {
                result = objDAL.SelectExceptionForDisputeNotification(param);
            }
            catch (SupplyTrackException supEx)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }


        /// <summary>
        /// Pass-through query for product invoice exceptions; every error is wrapped, with no
        /// rollback.
        /// </summary>
        public IList<ExceptionTrack> SelectExceptionsForInvoice(ExceptionTrackFinder param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectExceptionsForInvoice(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Service-invoice counterpart of SelectExceptionsForInvoice, with the same wrapping.
        /// </summary>
        public IList<ExceptionTrack> SelectExceptionsForServiceInvoice(ExceptionTrackFinder param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectExceptionsForServiceInvoice(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns the single exception with its document links for the given exception id.
        /// </summary>
        public ExceptionTrack SelectExceptionsToDocumentLinks(int idException)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectExceptionsToDocumentLinks(idException);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Looks up the exception for one cargo release detail through a finder holding only that
        /// id.
        /// </summary>
        public ExceptionTrack SelectExceptionForCargoReleaseDetail(int idCargoReleaseDetail)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            ExceptionTrackFinder finder = new ExceptionTrackFinder();
            objDAL.Map = mapper;
            finder.IdCargoReleaseDetail = idCargoReleaseDetail;
            try
            {
                return objDAL.SelectExceptionForCargoReleaseDetail(finder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Overrides the base Select with a DAL that gets no mapper and no exception handling, so
        /// DAL errors reach the caller unchanged. The empty list made first is always replaced by
        /// the DAL result.
        /// </summary>
        public override IList<ExceptionTrack> Select(ExceptionTrackFinder finder)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            IList<ExceptionTrack> result = new List<ExceptionTrack>();

                result = objDAL.Select(finder);
            return result;
        }



        /// <summary>
        /// Updates the whole record through the shared mapper; errors become a plain Exception
        /// whose message names the DAL tier and Update method.
        /// </summary>
        private void UpdateExceptionTrack(ExceptionTrack exception)
        {
            try
            {
                ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
                objDAL.Map = this.mapper;
                objDAL.Update(exception);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:Dal; Location:ExceptionTrackBLL; Class:EsxeptionTrackDAL; Method:Update; " + ex.Message);
            }
        }

        /// <summary>
        /// The only method here that opens and commits its own transaction. Any failure rolls back
        /// when a session is open and throws, so a returned value always comes from the DAL and the
        /// int.MinValue start value never escapes.
        /// </summary>
        public int InsertException(ExceptionTrack param) 
        {
            int result = int.MinValue;
            try
            {
                mapper.BeginTransaction();
                ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
                objDAL.Map = mapper;
                result = objDAL.Insert(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supEx)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }

        /// <summary>
        /// Updates only the punctuation of an exception through the mapper, wrapping errors in a
        /// message that names the method.
        /// </summary>
        public void UpdateExceptionPunctuation(ExceptionTrack exception)
        {
            try
            {
                ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
                objDAL.Map = this.mapper;
                objDAL.UpdateExceptionPunctuation(exception);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:Dal; Location:ExceptionTrackBLL; Class:EsxeptionTrackDAL; Method:UpdateExceptionPunctuation; " + ex.Message);
            }
        }

        /// <summary>
        /// Marked obsolete; it returns the entities linked to the exception's cause factor, with
        /// the same rollback-and-wrap handling as the dispute queries.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        [Obsolete("Not Used")]
        public virtual IList<Entidad> SelectEntityRelatedToCauseFactor(ExceptionTrack param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;
            IList<Entidad> result = null;

            try
            {
                result = objDAL.SelectEntityRelatedToCauseFactor(param);
            }
            catch (SupplyTrackException supEx)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw supEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }

        /// <summary>
        /// Returns the first exception for a release detail, or null when there is none; DAL errors
        /// are not caught.
        /// </summary>
        public ExceptionTrack SelectReleaseDetailException(int idReleaseDetail)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;
            ExceptionTrackFinder finder = new ExceptionTrackFinder();
            finder.IdReleaseDetail = idReleaseDetail;

            IList<ExceptionTrack> result = objDAL.SelectReleaseDetailException(finder);
            if (result.Count > 0)
                return result[0];
            else
                return null;
        }

        /// <summary>
        /// Records a score for a company: it loads the cause by idCause, takes that cause's
        /// evaluation criterion, and inserts a PunctuationEntidad tagged with the event text and
        /// the manual flag, returning the insert result.
        /// </summary>
        public int SetPunctuation(int idCompany, int idCause, int idCauseFactor, string punctuationEvent, bool manual)
        {
            PunctuationEntidad punctuation = new PunctuationEntidad();
            PunctuationEntidadBLL punctuationBLL = new PunctuationEntidadBLL(li);
            int result = -1;
            Causa objCause;
            CausaBLL causeBLL = new CausaBLL(li);

            // The criterion comes from the cause, so a cause id that yields no record cannot give
            // a criterion.
            objCause = causeBLL.Select(idCause);

            punctuation.IdEntidad = idCompany;
            punctuation.IdCriterioEvaluacion = objCause.IdCriterioEvaluacion;
            punctuation.Login = li.Login;
            punctuation.Evento = punctuationEvent;
            punctuation.ManualCreation = manual;
            result = punctuationBLL.Insert(punctuation);

            return result;
        }

        /// <summary>
        /// Sends a record carrying only IdException to the status update, so the DAL gets no other
        /// field values from the caller; no milestone confirmation follows.
        /// </summary>
        public void UpdateExceptionStatus(int idException)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;
            ExceptionTrack exception = new ExceptionTrack();
            exception.IdException = idException;

            objDAL.UpdateExceptionStatus(exception);
        }

        /// <summary>
        /// Same id-only stub as UpdateExceptionStatus, routed to the unsolved-status update.
        /// </summary>
        public void UpdateExceptionStatusUnsolved(int idException)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;
            ExceptionTrack exception = new ExceptionTrack();
            exception.IdException = idException;

            objDAL.UpdateExceptionStatusUnsolved(exception);
        }

        /// <summary>
        /// Updates the status first, then confirms the exception's milestones. A failure in either
        /// step surfaces as one plain Exception labelled as a DAL UpdateExceptionStatus error, even
        /// when it comes from milestone confirmation.
        /// </summary>
        public void UpdateExceptionStatus(ExceptionTrack exception)
        {
            try
            {
                ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
                objDAL.Map = this.mapper;
                objDAL.UpdateExceptionStatus(exception);

                ConfirmMilestone(exception);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:Dal; Location:ExceptionTrackBLL; Class:EsxeptionTrackDAL; Method:UpdateExceptionStatus; " + ex.Message);
            }
        }

        /// <summary>
        /// Fetches the cause factor used when a WMS reception is reversed, wrapping any error.
        /// </summary>
        public ExceptionTrack SelectWMSReverseCauseFactor(ExceptionTrackFinder param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectWMSReverseCauseFactor(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Single exception for a product invoice detail described by the finder.
        /// </summary>
        public ExceptionTrack SelectExceptionbyInvoiceDetail(ExceptionTrackFinder param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;

            try
            {
                return objDAL.SelectExceptionbyInvoiceDetail(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Service invoice detail lookup; the DAL here is not given the mapper, unlike the product
        /// invoice version.
        /// </summary>
        public ExceptionTrack SelectExceptionbyInvoiceServiceDetail(ExceptionTrackFinder param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();

            try
            {
                return objDAL.SelectExceptionbyInvoiceServiceDetail(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Fetches one exception by the id in the finder.
        /// </summary>
        public ExceptionTrack SelectExceptionByID(ExceptionTrackFinder param)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.Map = mapper;
            try
            {
                return objDAL.SelectExceptionByID(param);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// For each milestone linked to the exception that has a confirmation id, loads that
        /// confirmation and confirms it with false unless it is already TimeConfirmed. Milestones
        /// without a confirmation are skipped.
        /// </summary>
        public void ConfirmMilestone(ExceptionTrack exception)
        {
            MilestoneBLL objMilestoneBLL = new MilestoneBLL(li);
            try
            {
                IList<Milestone> milestones = objMilestoneBLL.GetMilestonesByException(exception.IdException);
                MilestoneConfirmationBLL objMilestoneConfBLL;
                MilestoneConfirmation objMilestoneConfirmation;

                foreach (Milestone milestone in milestones)
                {
                    // Confirmations already TimeConfirmed are left untouched, so running this
                    // twice does not confirm them again.
                    if (milestone.IdConfirmation.HasValue)
                    {
                        objMilestoneConfBLL = new MilestoneConfirmationBLL(li);
                        objMilestoneConfirmation = new MilestoneConfirmation();
                        objMilestoneConfirmation = objMilestoneConfBLL.SelectConfirmationByID(milestone.IdConfirmation.Value);
                        if (objMilestoneConfirmation.Status != MilestoneConfirmationStatus.TimeConfirmed)
                        {
                            objMilestoneConfBLL.Confirm(objMilestoneConfirmation, false);
                        }
                    }
                }
            }
            catch (SupplyTrackException ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Central upsert keyed on the document reference. EnsureReference gives the reference for
        /// the identifier; if it returns null nothing is written and -1 comes back.
        /// </summary>
        public int Insert(ExceptionTrack p_objExceptionTrack, DocumentIdentifier p_Document)
        {
            int result = -1;

            ExceptionsTrackDAL objDALExt = new ExceptionsTrackDAL();
            DocumentReferenceBLL objDRBLL = new DocumentReferenceBLL(li);

            DocumentReference objDR = objDRBLL.EnsureReference(p_Document);

            if (objDR != null)
            {
                ExceptionTrack existException = new ExceptionTrack();
                // At most one exception is expected per document reference, and its presence
                // decides update versus insert.
                existException = objDALExt.SelectExceptionByDocumentReference(objDR.IdDocumentReference);

                if (existException != null)
                {
                    // On the update path the returned id is that of the existing record, not one
                    // produced by the DAL.
                    objDALExt.Update(p_objExceptionTrack);
                    result = existException.IdException;
                }
                else
                {
                    // New records get the reference id and a fresh GUIDMLUpdate before insertion,
                    // and the DAL's insert result is returned.
                    p_objExceptionTrack.IdDocumentReference = objDR.IdDocumentReference;
                    p_objExceptionTrack.GUIDMLUpdate = Guid.NewGuid();
                    result = objDALExt.Insert(p_objExceptionTrack);
                }
            }

            return result;
        }

        /// <summary>
        /// Lists milestone exceptions for a document in the user's culture. idException defaults to
        /// 0; an explicit null throws InvalidOperationException at .Value.
        /// </summary>
        public IList<ExceptionTrack> GetMilestoneException(DocumentGeneralType docType, int idDocument, int? idException = 0)
        {
            IList<ExceptionTrack> list = new List<ExceptionTrack>();
            ExceptionsTrackDAL dao = new ExceptionsTrackDAL();
            ExceptionTrack exMilestonet = new ExceptionTrack();
            exMilestonet.IdDocument = idDocument;
            exMilestonet.DocumentType = docType.ToString();
            exMilestonet.Culture = li.Culture;
            exMilestonet.IdException = idException.Value;

            list = dao.SelectMilestoneException(exMilestonet);
            return list;
        }
       
        /// <summary>
        /// Returns detail information for the exception the finder describes, without mapper or
        /// error wrapping.
        /// </summary>
        public ExceptionTrack SelectExceptionInfo(ExceptionTrackFinder finder)
        {
            ExceptionsTrackDAL dao = new ExceptionsTrackDAL();
            return dao.SelectExceptionInfo(finder);
        }
        /// <summary>
        /// Updates the cause of an exception, rewrapping errors with the method name; no mapper is
        /// set on this DAL.
        /// </summary>
        public void UpdateCauseException(ExceptionTrack param)
        {
            try
            {
                ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
                objDAL.UpdateCauseException(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:Dal; Location:ExceptionTrackBLL; Class:ExceptionsTrackDAL; Method:UpdateCauseException; " + ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as UpdateCauseException, for the exception's set of causes.
        /// </summary>
        public void UpdateExceptionCauses(ExceptionTrack param)
        {
            try
            {
                ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
                objDAL.UpdateExceptionCauses(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:Dal; Location:ExceptionTrackBLL; Class:ExceptionsTrackDAL; Method:UpdateExceptionCauses; " + ex.Message);
            }
        }

        /// <summary>
        /// Milestone-aware insert. With an existing reference, it reuses the exception on the last
        /// milestone or creates one and links it. Without a reference, it inserts the exception,
        /// creates the reference and links them through ST_CreateMilestoneException. Returns -1
        /// when a reference exists but has no milestone.
        /// </summary>
        public int InsertException(ExceptionTrack obj, DocumentReferenceFinder drFinder, DocumentGeneralType docType, int idDocument)
        {
            int result = -1;
            int resultDR = -1;
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            ExceptionTrack objExceptionMilestone = new ExceptionTrack();
            DocumentReference objdocRef = new DocumentReference();

            DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(li);
            objdocRef = documentReferenceBLL.GetReferenceByDocumentObj(drFinder);

            // This object only carries document id and type, plus the ids filled in later, for the
            // milestone link in the no-reference branch.
            objExceptionMilestone.IdDocument = idDocument;
            objExceptionMilestone.DocumentType = docType.ToString();

            if (objdocRef != null)
            {
                Milestone milestone = new Milestone();
                MilestoneDAL milestoneDAL = new MilestoneDAL();
                MilestoneBLL milestoneBLL = new MilestoneBLL(li);
                milestone.IdDocumentReference = objdocRef.IdDocumentReference;

                milestone = milestoneDAL.selectLastMilestonByDocument(milestone);
                if (milestone != null)
                {
                    // A positive exception id on the last milestone means the exception already
                    // exists, so obj takes that id and is updated instead of inserted, and that id
                    // is returned.
                    if (milestone.IdException != null && milestone.IdException > 0)
                    {
                        result = milestone.IdException.Value;
                        obj.IdException = milestone.IdException.Value;
                        this.Update(obj);
                    }
                    else
                    {
                        obj.GUIDMLUpdate = System.Guid.NewGuid();

                        // Only negative entity ids fall back to the company; zero is kept as
                        // given.
                        if (obj.IdFactorEntity < 0)
                        {
                            obj.IdFactorEntity = this.li.IdCompany;
                        }

                        if (string.IsNullOrWhiteSpace(obj.IdFactorUser))
                        {
                            obj.IdFactorUser = this.li.Login;
                        }
                        //Se captura el actor default para el tipo de documento
                        DynamicActorsBLL objActorBLL = new DynamicActorsBLL(li);
                        DynamicActors objActor = new DynamicActors();
                        // When the reference's document type has a default actor, it replaces any
                        // actor already on obj.
                        objActor = objActorBLL.SelectDynamicActorDefaultByDocument(objdocRef.DocumentType);
                        if (objActor != null)
                        {
                            obj.IdFactorActor = objActor.IdDynamicActor;
                        }

                        result = objDAL.Insert(obj);
                        milestone.IdException = result;
                        // The new exception id is written back onto the milestone so later calls
                        // take the update branch.
                        milestoneBLL.UpdateMilestone(milestone, true);
                    }
                }
            }
            else // Si el referemce no existe, entoces no existen milestones
            {
                // With no reference there are no milestones, so the exception is inserted first,
                // then the reference is created from the same finder. The link is made from both
                // new ids, for example exception 7 and reference 15.
                obj.GUIDMLUpdate = Guid.NewGuid();
                result = objDAL.Insert(obj);
                DocumentReferenceDAL objDRDAL = new DocumentReferenceDAL();
                resultDR = objDRDAL.InsertReference(drFinder);
                objExceptionMilestone.IdException = result;
                objExceptionMilestone.IdDocumentReference = resultDR;
                objDAL.ST_CreateMilestoneException(objExceptionMilestone);
            }

            return result;
        }

        /// <summary>
        /// Removes an exception by id through the DAL, with no checks or error wrapping here.
        /// </summary>
        public void DeleteExceptionNoCreatedInML(int idException)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            objDAL.DeleteExceptionNoCreatedInML(idException);
        }

        /// <summary>
        /// Returns the exception record carrying its GUID for the given id.
        /// </summary>
        public ExceptionTrack SelectExceptionGUID(int idException)
        {
            ExceptionsTrackDAL objDAL = new ExceptionsTrackDAL();
            return objDAL.SelectExceptionGUID(idException);
        }

        /// <summary>
        /// Adapts the name-based call to the template overload. Document.GetEnum converts the name,
        /// and IdFactorActor is set to 0 so the template overload, seeing a non-positive actor,
        /// looks up the document type's default actor.
        /// </summary>
        public int InsertException(int idDocument, string NombreDocumento, bool Critico, int idCausa, int idForo, string observations)
        {
            ExceptionTrack param = new ExceptionTrack();
            param.Critico = Critico;
            param.IdCausa = idCausa;
            param.IdForo = idForo;
            param.Observaciones = observations;
            param.IdFactorActor = 0;

            DocumentGeneralType docType = Document.GetEnum(NombreDocumento);
            return InsertException(idDocument, docType, param);
        }
    }
}
