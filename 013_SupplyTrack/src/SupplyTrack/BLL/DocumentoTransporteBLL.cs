/*
 * Business operations for transport documents, in a partial class on top of GenericBLL. Most
 * methods build a new DocumentoTransporteDAL, give it the inherited mapper, pass a finder or
 * entity through and return the DAL result. On failure, some roll back an open mapper session and
 * rethrow, and others wrap the message in a new exception with a tier and location prefix. CloseBL
 * is the one multi-step flow: it writes the closed flag, scores the supplier, raises a national or
 * international close event from the two parties' countries, then runs the on-close business
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


/// <summary>
/// Description: Encapsula las reglas del negocio para Transporte
/// </summary>
///
namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL : GenericBLL<DocumentoTransporte, DocumentoTransporteDAL, int, DocumentoTransporteFinder>
    {

		/// <summary>
		/// Closes the document in a fixed order: persist the closed flag, score the supplier,
		/// resolve shipper and consignee, raise the country-based event, then run the on-close
		/// events. Later steps can therefore rely on the document already being stored as closed.
		/// </summary>
		public void CloseBL(int IdBillLading)
        {
			// Create DAL object
			DocumentoTransporteDAL dal = new DocumentoTransporteDAL();
			// Shares this BLL's mapper with the DAL so the status update uses the same mapper as
			// the rest of the layer.
			dal.Map = mapper;
            // Only the key and the Closed flag are filled in. The object carries these two values
            // to UpdateClosedStatus and is not a loaded record.
            DocumentoTransporte objBL = new DocumentoTransporte();
            objBL.IdDocumentoTransporte = IdBillLading;
            objBL.Closed = true;

            dal.UpdateClosedStatus(objBL);

            // Punctuation for supplier with transport document
            SupplierPunctuation.PunctuateWithTransportDocument(IdBillLading);

            // find out if this is international shipment
            DocumentoTransporteFinder f1 = new DocumentoTransporteFinder();
            // The finder is keyed only by the document id and is reused for both the shipper
            // lookup and the consignee lookup.
            f1.IdDocumentoTransporte = IdBillLading;

            // The entity BLL is built with the same li as this BLL.
            EntidadBLL entidadBLL = new EntidadBLL(li);
            // The DAL results are dereferenced directly for IdEmbarcador and IdReceptor, so both
            // lookups must return a row for this document before the entities can be selected.
            Entidad entShipper = entidadBLL.Select(dal.SelectEntityAndLocationByTransportDocument(f1).IdEmbarcador);
            Entidad entConsignee = entidadBLL.Select(dal.SelectEntityAndLocationByTransportDocumentReceptores(f1).IdReceptor);

            // Only the country ids are compared. For example, shipper IdPais 5 and consignee
            // IdPais 5 take the national branch, while 5 and 7 take the international branch.
            if (entShipper.IdPais == entConsignee.IdPais)
                using (SupplyTrack.Events.TransportDocumentNationalClosed transportDocumentNationalClosed1 = new SupplyTrack.Events.TransportDocumentNationalClosed())
                {
                    // The event object only receives the document id here and is disposed when the
                    // using block ends; nothing else is done with it in this method.
                    transportDocumentNationalClosed1.IdTransportDocument = IdBillLading;
                }
            else
                using (SupplyTrack.Events.TransportDocumentInternationalClosed transportDocumentInternationalClosed1 = new SupplyTrack.Events.TransportDocumentInternationalClosed())
                {
                    transportDocumentInternationalClosed1.IdTransportDocument = IdBillLading;
                }

            // Runs last, after the closed status, supplier score and close event are in place.
            TransportDocumentOnCloseBusinessEvents(IdBillLading);
        }

            /// <summary>
            /// Unlike most methods here, this one does not assign the mapper to its DAL. The empty
            /// list is replaced by the DAL result.
            /// </summary>
            public IList<DocumentoTransporte> SelectPossibleBLMasterXBLHouse(DocumentoTransporteFinder objFinder)
            {
                IList<DocumentoTransporte> oTransporte = new List<DocumentoTransporte>();
                DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();

                oTransporte = otransporteDal.SelectPossibleBLMasterXBLHouse(objFinder);

                return oTransporte;
            }

            /// <summary>
            /// Plain pass-through to the DAL lookup of the master bill; no mapper is assigned and
            /// no exception handling is added.
            /// </summary>
            public DocumentoTransporte SelectStrBLMaster(DocumentoTransporteFinder objFinder)
            {
                DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();
                return otransporteDal.SelectStrBLMaster(objFinder);
            }

            /// <summary>
            /// Plain pass-through to the DAL origin-location lookup; no mapper is assigned.
            /// </summary>
            public DocumentoTransporte SelectUbicacionOrigen(DocumentoTransporteFinder objFinder)
            {
                DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();
                return otransporteDal.SelectUbicacionOrigen(objFinder);
            }

            /// <summary>
            /// Same shape as SelectPossibleBLMasterXBLHouse, but it calls the DAL query for
            /// existing master-to-house links.
            /// </summary>
            public IList<DocumentoTransporte> SelectBLMasterXBLHouse(DocumentoTransporteFinder objFinder)
            {
                IList<DocumentoTransporte> oTransporte = new List<DocumentoTransporte>();
                DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();

                oTransporte = otransporteDal.SelectBLMasterXBLHouse(objFinder);

                return oTransporte;
            }

            /// <summary>
            /// Any DAL failure is rethrown as a plain Exception whose message is the prefix plus
            /// the original message. The original exception is not attached as an inner exception.
            /// </summary>
            public void InsertRelBL(DocumentoTransporte objBL)
            {
                DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();
                otransporteDal.Map = mapper;

                try
                {
                    otransporteDal.InsertRelBL(objBL);
                }
                catch(Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:InsertRelBL;\n" + ex.Message);
                }

            }
            /// <summary>
            /// Wraps failures the same way as InsertRelBL, but it creates its DAL without assigning
            /// the mapper.
            /// </summary>
            public Entidad SelectCompany(DocumentoTransporte obj)
            {
                try
                {
                    DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();
                    return otransporteDal.SelectCompany(obj);
                }
                catch (Exception e)
                {
                    throw new Exception("Error - Tier:DAL; DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:SelectCompany;\n" + e.Message);
                }
            }

            /// <summary>
            /// The attribute marks this as the Select method for data-source designers that bind to
            /// data object methods.
            /// </summary>
            [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
            public virtual IList<DocumentoTransporte> SelectBLMobile(DocumentoTransporteFinder param) 
            {
                // Create DAL object
                DocumentoTransporteDAL dal = new DocumentoTransporteDAL();
                dal.Map = mapper;


                // Return records
                IList<DocumentoTransporte> items = null;

                try
                {
                    items = dal.SelectBLMobile(param);
                }
                catch (SupplyTrackException ex)
                {
                    // A SupplyTrackException is rethrown as is, after any transaction open on the
                    // shared mapper is rolled back so a failed read does not leave it pending.
                    if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                    throw ex;
                }
                catch (System.Exception ex)
                {
                    // Any other exception also rolls back an open session and is wrapped with the
                    // tier and method prefix.
                    if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                    throw new System.Exception("Error - Tier:DAL; DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:SelectBLMobile;\n" + ex.Message);
                }

                // Return records
                return items;
            }


            /// <summary>
            /// Returns the documents matched by the finder for a company, using the shared mapper.
            /// </summary>
            public IList<DocumentoTransporte> SelectDocumentoTransporteXCompania(DocumentoTransporteFinder param)
            {
                // Create DAL object
                DocumentoTransporteDAL dal = new DocumentoTransporteDAL();
                dal.Map = mapper;
                // Return records
                IList<DocumentoTransporte> items = null;

                try
                {
                    items = dal.SelectDocumentoTransporteXCompania(param);
                }
                catch (SupplyTrackException ex)
                {
                    if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                    throw ex;
                }
                catch (System.Exception ex)
                {
                    if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                    // Unknown errors become a SupplyTrackUnhandledException carrying the
                    // connection, the login and the current request URL. This reads
                    // HttpContext.Current.Request, so the path needs an active web request.
                    throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);

                }

                // Return records
                return items;
            }
            /// <summary>
            /// Follows the same wrap-and-rethrow pattern as InsertRelBL. The DAL gets the mapper so
            /// the update runs through the shared mapper.
            /// </summary>
            public void UpdateCarrier3_Ship(DocumentoTransporte objDocumentoTransporte)
            {
                DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();
                otransporteDal.Map = mapper;

                try
                {
                    otransporteDal.UpdateCarrier3_Ship(objDocumentoTransporte);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:UpdateCarrier3_Ship;\n" + ex.Message);
                }
            }

            /// <summary>
            /// Simple forward to the DAL with the shared mapper. The initial empty list is
            /// overwritten by the DAL result.
            /// </summary>
            public IList<DocumentoTransporte> SelectDocumentoTransporteXGuias(DocumentoTransporteFinder finder)
            {
                DocumentoTransporteDAL objDocumentoTransporteDAL = new DocumentoTransporteDAL();
                IList<DocumentoTransporte> lstObjDocumentoTransporte = new List<DocumentoTransporte>();
                objDocumentoTransporteDAL.Map = mapper;
                lstObjDocumentoTransporte = objDocumentoTransporteDAL.SelectDocumentoTransporteXGuias(finder);
 
                return lstObjDocumentoTransporte;
            }

            /// <summary>
            /// Same as SelectDocumentoTransporteXGuias, but it calls the DAL's company-filtered
            /// variant.
            /// </summary>
            public IList<DocumentoTransporte> SelectDocumentoTransporteXGuiasCompany(DocumentoTransporteFinder finder)
            {
                DocumentoTransporteDAL objDocumentoTransporteDAL = new DocumentoTransporteDAL();
                IList<DocumentoTransporte> lstObjDocumentoTransporte = new List<DocumentoTransporte>();
                objDocumentoTransporteDAL.Map = mapper;
                lstObjDocumentoTransporte = objDocumentoTransporteDAL.SelectDocumentoTransporteXGuiasCompany(finder);

                return lstObjDocumentoTransporte;
            }

            /// <summary>
            /// Returns the documents with receptor locations for the finder, forwarding straight to
            /// the DAL.
            /// </summary>
            public IList<DocumentoTransporte> SelectUbicacionesXReceptores(DocumentoTransporteFinder finder)
            {
                DocumentoTransporteDAL objDocumentoTransporteDAL = new DocumentoTransporteDAL();
                IList<DocumentoTransporte> lstObjDocumentoTransporte = new List<DocumentoTransporte>();
                objDocumentoTransporteDAL.Map = mapper;
                lstObjDocumentoTransporte = objDocumentoTransporteDAL.SelectUbicacionesXReceptores(finder);

                return lstObjDocumentoTransporte;
            }

            /// <summary>
            /// Scopes the query to the logged-in company through li.IdCompany. Any failure rolls
            /// back an open mapper session before it is rethrown.
            /// </summary>
            public IList<ObjectWS> SelectNumberTransportDocWS()
            {
                // Create DAL object
                DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();
                otransporteDal.Map = mapper;

                DocumentoTransporteFinder f = new DocumentoTransporteFinder();
                f.IdCompania = li.IdCompany;
                try
                {
                    return otransporteDal.SelectNumberTransportDocWS(f);
                }
                catch (Exception ex)
                {
                    if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                    throw ex;
                }
            }

            /// <summary>
            /// Builds a finder from the document id and returns the destination city id as an int
            /// from the DAL. Errors roll back an open session and are rethrown.
            /// </summary>
            public int SelectIdCityDestinationTrnasportDoc(int IdTransportDoc)
            {
                // Create DAL object
                DocumentoTransporteDAL otransporteDal = new DocumentoTransporteDAL();
                otransporteDal.Map = mapper;

                DocumentoTransporteFinder f = new DocumentoTransporteFinder();
                f.IdDocumentoTransporte = IdTransportDoc;
                try
                {
                    return otransporteDal.SelectIdCityDestinationTrnasportDoc(f);
                }
                catch (Exception ex)
                {
                    if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                    throw ex;
                }
            }


            /// <summary>
            /// Loads the whole catalog, then filters it in memory by a case-sensitive substring
            /// match on text and keeps at most NumResults items. For example, texts BL-100, BL-200
            /// and XX with ValueText "BL" and NumResults 1 return only BL-100.
            /// </summary>
            public List<DataCatalog> SelectForAutocomplete(DocumentoTransporteFinder objParam, String ValueText, int NumResults)
            {
                DocumentoTransporteDAL dal = new DocumentoTransporteDAL();
                dal.Map = mapper;

                try
                {
                   IList<DataCatalog> list = dal.SelectAsCatalog(objParam);
                    // Where is deferred, so the Contains calls run only when ToList enumerates the
                    // query inside the inner try.
                    IEnumerable<DataCatalog> query = list.Where(p => p.text.Contains(ValueText));
                    try
                    {
                        return query.Take(NumResults).ToList();
                    }
                    catch
                    {
                        // A failure during enumeration returns an empty list instead of throwing.
                        // This covers a null ValueText or an item whose text is null.
                        return new List<DataCatalog>();
                    }
                }
                catch (Exception ex)
                {
                    // Only failures from SelectAsCatalog reach this outer catch and are rethrown.
                    throw ex;
                }

            }

            /// <summary>
            /// Overload that takes an entity instead of a finder for SelectAsCatalog. Filtering,
            /// the result limit and the empty-list fallback are identical to the finder version.
            /// </summary>
            public List<DataCatalog> SelectForAutocomplete(DocumentoTransporte objParam, String ValueText, int NumResults)
            {
                DocumentoTransporteDAL dal = new DocumentoTransporteDAL();
                dal.Map = mapper;

                try
                {
                    IList<DataCatalog> list = dal.SelectAsCatalog(objParam);
                    IEnumerable<DataCatalog> query = list.Where(p => p.text.Contains(ValueText));
                    try
                    {
                        return query.Take(NumResults).ToList();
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
    }
}
