/*
 * Imports release orders from an XML document, validating each header and inserting it with its
 * schedule lines when every check passes. The document is parsed into generated XML classes, and
 * one shared log element collects error texts for all headers. For each header, the company,
 * supplier, customer, origin and destination are resolved to ids, or created from their XML nodes
 * when allowed. Then the order item, the previous release and event quantities are checked before
 * the header, its details, an optional auto-confirmation and a notification are written in that
 * order. The caller's XmlDocument is overwritten with the annotated XML and returned inside
 * ResultObjects, while getSupplyTrackErrorMessage turns exception messages into readable log
 * texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Logic;
using SupplyTrack.BLL;

using System.Xml;

using Altova.Types;
using DateTime = System.DateTime;
using XmlV2Class.Release_Order;
using System.Collections;
using SupplyTrack.Exceptions;


namespace SupplyTrack.BLL
{
    public partial class ReleaseBLL : GenericBLL<Release, ReleaseDAL, int, ReleaseFinder>
    {
        /// <summary>
        /// Loads the XML.
        /// </summary>
        /// <param name="XMLDoc">The XML document.</param>
        /// <returns></returns>
        public ResultObjects LoadXML(XmlDocument XMLDoc, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            /*
             Crear los objetos necesarios para guardar en la base las distintas entidades
			*/
            IList<Release> objListRelease = new List<Release>();
            IList<User> objPlanerList = new List<User>();
            // A single Release instance is reused for every header in the loop, so each field must
            // be assigned (or explicitly reset, as DateMax is) per header or the previous header's
            // value carries over.
            Release objRelease = new Release();
            // The finder is reused too: it first drives the duplicate check by number and company,
            // and is later repointed at the previous release number while keeping the same
            // IdCompany.
            ReleaseFinder objReleaseFinder = new ReleaseFinder();
            UserFinder objUserFinder = new UserFinder();

            // One ReleaseDetail is refilled and inserted once per event item; every field is
            // rewritten on each pass, so no value leaks between items.
            ReleaseDetail objReleaseDetail = new ReleaseDetail();
            // Returned to the caller; its Band is set after a notification and its XMLDoc is set
            // at the end.
            ResultObjects objResultObjects = new ResultObjects();

            /*
             Crear los objetos BLL para salvar las instancias de los objetos
             * 
             */
            ReleaseBLL objReleaseBLL = new ReleaseBLL(_logInfo);

            ReleaseWsBLL objReleaseWsBLL = new ReleaseWsBLL(_logInfo);

            // Creates missing supplier, customer, origin and destination locations from their XML
            // nodes when ValidLocation finds no match.
            UbicacionBLL objLocationBLL = new UbicacionBLL(_logInfo);

            OrdenDetalleBLL objOrderDetailBLL = new OrdenDetalleBLL(_logInfo);

            OrdenCompraBLL objOrderBLL = new OrdenCompraBLL(_logInfo);

            CompaniaBLL objCompanyBLL = new CompaniaBLL(_logInfo);

            // Used for every kind of company in the header (own company, supplier, customer,
            // origin, destination): Definedtype turns the XML type text into a one-character code,
            // and LoadXMLNodo creates the entity from its node.
            EntidadBLL objSupplierBLL = new EntidadBLL(_logInfo);

            UserBLL objUsuarioBLL = new UserBLL(_logInfo);

            ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(_logInfo);


            /*  Cargar en variables locales los objetos insertados en la base con sus respectivos ID. */

            int idOrderDetail;
            string strOrderNumber;
            int intOrderItem = -1;
            Char strType;
            string strCompanyNotValid;
            bool blCompanyInvalid;
            // Any failed check clears this flag, and insertion happens only while it is still
            // true; objWSTransferParam.ErrorFlag is raised alongside it so the caller also learns
            // that an error occurred.
            bool status = true;

            // The whole incoming document is reparsed through its OuterXml into the generated
            // Release_Order classes, so log elements appended below land in this object model and
            // not in XMLDoc until it is reloaded at the end.
            XmlV2Class.Release_Order.Release_Order objXmlRelease = XmlV2Class.Release_Order.Release_Order.LoadFromString(XMLDoc.OuterXml);
            // Only the first ReleaseOrders element is read; every header processed below comes
            // from it.
            ReleaseOrdersType objXmlOrderRelease = objXmlRelease.ReleaseOrders.First;

            /* Se crea la variable objXmlOrderLogErrors para almacenare los errores ya que se pueden generar una lista de traza para el log */
            Log objXmlOrderLogErrors = objXmlOrderRelease.Log2.Append();

            /* 
             * Revisar la informacion que llega en el XML de entrada, si es invalida no realizar las inserciones.
             */

            foreach (ReleaseOrderHeader objReleaseXmlHeader in objXmlOrderRelease.ReleaseOrder)
            {
                // Any exception escaping the checks below is wrapped and rethrown by the catch at
                // the end of this loop, which stops processing of the remaining headers; headers
                // already inserted are not undone here.
                try
                {
                    // The release's own company number is resolved to an id; -1 is treated as not
                    // found.
                    objRelease.IdCompany = WebServiceValidation.ValidCompany(objReleaseXmlHeader.Company.First.CompanyNumber.Value);

                    if (objRelease.IdCompany == -1)
                    {
                        strCompanyNotValid = objReleaseXmlHeader.Company.First.Type2.First.Value;
                        // An unknown company is only created when its XML type maps to 'C'; any
                        // other code logs CompanyInvalid and leaves IdCompany at -1.
                        strType = objSupplierBLL.Definedtype(strCompanyNotValid);
                        if (strType != 'C')
                        {
                            status = false;
                            objWSTransferParam.ErrorFlag = true;
                            objXmlOrderLogErrors.LogText.Append().Value = Resources.LogMessages.CompanyInvalid;
                        }
                        else
                        {
                            // Creates the company from its node; unlike the supplier, origin and
                            // destination calls, this one passes an empty string instead of the
                            // header's company number.
                            ResultObjects objResult = objSupplierBLL.LoadXMLNodo(objReleaseXmlHeader.Company.First.Node, _logInfo, idLogWebService,
                                string.Empty, objWSTransferParam);

                            // IdObject holds the new id, or -1 when creation failed.
                            objRelease.IdCompany = objResult.IdObject;

                            if (objRelease.IdCompany == -1)
                            {
                                objWSTransferParam.ErrorFlag = true;
                                status = false;
                                // The creation result's XML is parsed to copy its own log texts
                                // into the orders-level log, each prefixed with the Company label;
                                // the nested checks skip absent Log or LogText elements.
                                XmlV2Class.Entity.Entity3 objXmlSupplier = XmlV2Class.Entity.Entity3.LoadFromString(objResult.XMLDoc.InnerXml);
                                if (objXmlSupplier.Entities.First.Company.First.Log2.Exists)
                                    if (objXmlSupplier.Entities.First.Company.First.Log2.Count > 0)
                                        if (objXmlSupplier.Entities.First.Company.First.Log2.First.LogText.Exists)
                                            foreach (XmlV2Class.Entity.LogTextType objLogSupplierErrors in objXmlSupplier.Entities.First.Company.First.Log2.First.LogText)
                                                objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.Company + ": " + objLogSupplierErrors.Value;
                            }
                        }
                    }

                    // The number is set before the duplicate check so the finder can use it.
                    objRelease.Number = objReleaseXmlHeader.ReleaseNumber.Value;
                    

                    objReleaseFinder.ReleaseNumber = objRelease.Number;
                    objReleaseFinder.IdCompany = objRelease.IdCompany;


                    // Looks up releases with the same number for the same company id; this runs
                    // even if IdCompany stayed -1 after a failed lookup.
                    IList<Release> objListReleaseExist = objReleaseBLL.SelectReleaseByNumber(objReleaseFinder);

                    // Only a number not yet stored for this company proceeds; otherwise the else
                    // branch logs BLL262 and the header is skipped.
                    if (objListReleaseExist.Count == 0)
                    {
                        objRelease.Date = objReleaseXmlHeader.Date.First.Value.Value;

                        // DateMax is optional; the explicit null is needed because the Release
                        // object is shared, so a previous header's DateMax would otherwise remain.
                        // DateTime.Parse reads the text with the current culture.
                        if (objReleaseXmlHeader.MaximumDateSchedule.Exists)
                            objRelease.DateMax = DateTime.Parse(objReleaseXmlHeader.MaximumDateSchedule.First.Value.ToString());
                        else
                            objRelease.DateMax = null;

                        // The supplier is validated against both its own company number and the
                        // header company number.
                        objRelease.IdSupplier = WebServiceValidation.ValidSupplier(objReleaseXmlHeader.SupplierLocation.First.Company.First.CompanyNumber.Value,
                            objReleaseXmlHeader.Company.First.CompanyNumber.Value);
                        
                        if (objRelease.IdSupplier == -1)
                        {
                            strCompanyNotValid = objReleaseXmlHeader.SupplierLocation.First.Company.First.Type2.First.Value;
                            strType = objSupplierBLL.Definedtype(strCompanyNotValid);
                            // An unknown supplier is created only for type codes '2' or 'P'; any
                            // other code logs SupplierInvalid.
                            if(strType == '2' || strType == 'P')
                            {
                                // This creation call receives the header's company number, unlike
                                // the company creation above.
                                ResultObjects objResultSupplier = objSupplierBLL.LoadXMLNodo(objReleaseXmlHeader.SupplierLocation.First.Company.First.Node, _logInfo, idLogWebService,
                                    objReleaseXmlHeader.Company.First.CompanyNumber.Value, objWSTransferParam);

                                objRelease.IdSupplier = objResultSupplier.IdObject;

                                if (objRelease.IdSupplier == -1)
                                {
                                    status = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    // Copies the supplier creation's log texts into the orders log
                                    // with the Supplier label.
                                    XmlV2Class.Entity.Entity3 objXmlSupplier = XmlV2Class.Entity.Entity3.LoadFromString(objResultSupplier.XMLDoc.InnerXml);
                                    if (objXmlSupplier.Entities.First.Company.First.Log2.Exists)
                                        if (objXmlSupplier.Entities.First.Company.First.Log2.Count > 0)
                                            if (objXmlSupplier.Entities.First.Company.First.Log2.First.LogText.Exists)
                                                foreach (XmlV2Class.Entity.LogTextType objLogSupplierErrors in objXmlSupplier.Entities.First.Company.First.Log2.First.LogText)
                                                    objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.Supplier + ": " + objLogSupplierErrors.Value;
                                }
                            }
                            else
                            {
                                status = false;
                                objWSTransferParam.ErrorFlag = true;
                                objXmlOrderLogErrors.LogText.Append().Value = Resources.LogMessages.SupplierInvalid;
                            }
                        }

                        // The supplier location is resolved only when a supplier id is known and
                        // the XML carries a Location element; otherwise this step is skipped.
                        if (objRelease.IdSupplier != -1)
                        {
                            if (objReleaseXmlHeader.SupplierLocation.First.Location2.Exists)
                            {
                                // ValidLocation matches by owner id, location number and
                                // description, returning -1 when no location matches.
                                objRelease.IdSupplierLocation = WebServiceValidation.ValidLocation(objRelease.IdSupplier,
                                    objReleaseXmlHeader.SupplierLocation.First.Location2.First.LocationNumber.Value,
                                    objReleaseXmlHeader.SupplierLocation.First.Location2.First.Description2.First.Value);

                                if (objRelease.IdSupplierLocation == -1)
                                {
                                    // Creates the location from the location node plus its company
                                    // node, scoped by the header's company number.
                                    ResultObjects objResultLocation = objLocationBLL.LoadNodeXML(objReleaseXmlHeader.SupplierLocation.First.Location2.First.Node,
                                        objReleaseXmlHeader.SupplierLocation.First.Company.First.Node, objReleaseXmlHeader.Company.First.CompanyNumber.Value, _logInfo,
                                        idLogWebService);

                                    objRelease.IdSupplierLocation = objResultLocation.IdObject;

                                    if (objRelease.IdSupplierLocation == -1)
                                    {
                                        status = false;
                                        objWSTransferParam.ErrorFlag = true;
                                        // Copies the location creation's log texts into the orders
                                        // log with the SupplierLocation label.
                                        XmlV2Class.Location.Location3 objXmlSupplierLocation = XmlV2Class.Location.Location3.LoadFromString(objResultLocation.XMLDoc.InnerXml);
                                        if (objXmlSupplierLocation.Locations.First.Company.First.Log2.Exists)
                                            if (objXmlSupplierLocation.Locations.First.Company.First.Log2.Count > 0)
                                                if (objXmlSupplierLocation.Locations.First.Company.First.Log2.First.LogText.Exists)
                                                    foreach (XmlV2Class.Location.LogTextType objLogSupplierLocationErrors in objXmlSupplierLocation.Locations.First.Company.First.Log2.First.LogText)
                                                        objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.SupplierLocation + ": " + objLogSupplierLocationErrors.Value;
                                    }
                                }
                            }
                        }

                        #region Customer

                        // The customer company id stays local; only the customer location id is
                        // stored on the release.
                        int idCustomer;

                        // The customer company is resolved the same way as the release's own
                        // company, allowing creation only for type 'C'.
                        idCustomer = WebServiceValidation.ValidCompany(objReleaseXmlHeader.CustomerLocation.First.Company.First.CompanyNumber.Value);
                        if (idCustomer == -1)
                            {
                            strCompanyNotValid = objReleaseXmlHeader.CustomerLocation.First.Company.First.Type2.First.Value;
                            strType = objSupplierBLL.Definedtype(strCompanyNotValid);
                            if (strType != 'C')
                            {
                                status = false;
                                objWSTransferParam.ErrorFlag = true;
                                objXmlOrderLogErrors.LogText.Append().Value = Resources.LogMessages.CustomerInvalid;
                            }
                            else
                            {
                            // Creates the customer company with an empty string for the
                            // company-number argument, as the own-company branch does.
                            ResultObjects objResult = objSupplierBLL.LoadXMLNodo(objReleaseXmlHeader.CustomerLocation.First.Company.First.Node, _logInfo, idLogWebService,
                                string.Empty, objWSTransferParam);

                            idCustomer = objResult.IdObject;

                            if (idCustomer == -1)
                            {
                                status = false;
                                objWSTransferParam.ErrorFlag = true;
                                // Copies the customer creation's log texts into the orders log
                                // with the Customer label.
                                XmlV2Class.Entity.Entity3 objXmlSupplier = XmlV2Class.Entity.Entity3.LoadFromString(objResult.XMLDoc.InnerXml);
                                if (objXmlSupplier.Entities.First.Company.First.Log2.Exists)
                                    if (objXmlSupplier.Entities.First.Company.First.Log2.Count > 0)
                                        if (objXmlSupplier.Entities.First.Company.First.Log2.First.LogText.Exists)
                                            foreach (XmlV2Class.Entity.LogTextType objLogSupplierErrors in objXmlSupplier.Entities.First.Company.First.Log2.First.LogText)
                                                objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.Customer + ": " + objLogSupplierErrors.Value;
                                    }
                            }
                        }

                        if (idCustomer != -1)
                        {
                            if (objReleaseXmlHeader.CustomerLocation.First.Location2.Exists)
                            {
                                // The customer location is resolved or created only when a
                                // customer id exists and a Location element is present.
                                objRelease.IdCustomerLocation = WebServiceValidation.ValidLocation(idCustomer, objReleaseXmlHeader.CustomerLocation.First.Location2.First.LocationNumber.Value,
                                  objReleaseXmlHeader.CustomerLocation.First.Location2.First.Description2.First.Value);

                                if (objRelease.IdCustomerLocation == -1)
                                {
                                    ResultObjects objResultLocation = objLocationBLL.LoadNodeXML(objReleaseXmlHeader.CustomerLocation.First.Location2.First.Node,
                                        objReleaseXmlHeader.CustomerLocation.First.Company.First.Node, objReleaseXmlHeader.Company.First.CompanyNumber.Value,
                                        _logInfo, idLogWebService);

                                    objRelease.IdCustomerLocation = objResultLocation.IdObject;

                                    if (objRelease.IdCustomerLocation == -1)
                                    {
                                        status = false;
                                        objWSTransferParam.ErrorFlag = true;
                                        // Copies the location creation's log texts into the orders
                                        // log with the CustomerLocation label.
                                        XmlV2Class.Location.Location3 objXmlSupplierLocation = XmlV2Class.Location.Location3.LoadFromString(objResultLocation.XMLDoc.InnerXml);
                                        if (objXmlSupplierLocation.Locations.First.Company.First.Log2.Exists)
                                            if (objXmlSupplierLocation.Locations.First.Company.First.Log2.Count > 0)
                                                if (objXmlSupplierLocation.Locations.First.Company.First.Log2.First.LogText.Exists)
                                                    foreach (XmlV2Class.Location.LogTextType objLogSupplierLocationErrors in objXmlSupplierLocation.Locations.First.Company.First.Log2.First.LogText)
                                                        objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.CustomerLocation + ": " + objLogSupplierLocationErrors.Value;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Company Origin Location

                        // The origin company is checked with CompanyBLL.ValidOrigin instead of
                        // WebServiceValidation, and -1 means not found.
                        int idCompanyOriginLocation = objCompanyBLL.ValidOrigin(objReleaseXmlHeader.OriginLocation.First.Company.First.CompanyNumber.Value);
                        if (idCompanyOriginLocation == -1)
                        {
                            strCompanyNotValid = objReleaseXmlHeader.OriginLocation.First.Company.First.Type2.First.Value;
                            strType = objSupplierBLL.Definedtype(strCompanyNotValid);
                            // An unknown origin is created only for type codes 'P' or 'A';
                            // anything else logs OriginInvalid.
                            if (strType == 'P' || strType == 'A')
                            {
                                ResultObjects objResult = objSupplierBLL.LoadXMLNodo(objReleaseXmlHeader.OriginLocation.First.Company.First.Node, _logInfo, idLogWebService,
                                  objReleaseXmlHeader.Company.First.CompanyNumber.Value, objWSTransferParam);

                                idCompanyOriginLocation = objResult.IdObject;

                                if (idCompanyOriginLocation == -1)
                                {
                                    status = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    // Copies the origin creation's log texts into the orders log
                                    // with the OriginLocation label.
                                    XmlV2Class.Entity.Entity3 objXmlCompanyOriginLocation = XmlV2Class.Entity.Entity3.LoadFromString(objResult.XMLDoc.InnerXml);
                                    if (objXmlCompanyOriginLocation.Entities.First.Company.First.Log2.Exists)
                                        if (objXmlCompanyOriginLocation.Entities.First.Company.First.Log2.Count > 0)
                                            if (objXmlCompanyOriginLocation.Entities.First.Company.First.Log2.First.LogText.Exists)
                                                foreach (XmlV2Class.Entity.LogTextType objLogCompanyOriginLocationErrors in objXmlCompanyOriginLocation.Entities.First.Company.First.Log2.First.LogText)
                                                    objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.OriginLocation + ": " + objLogCompanyOriginLocationErrors.Value;
                                }

                            }
                            else
                            {
                                status = false;
                                objWSTransferParam.ErrorFlag = true;
                                objXmlOrderLogErrors.LogText.Append().Value = Resources.LogMessages.OriginInvalid;
                            }
                        }

                        if (idCompanyOriginLocation != -1)
                        {
                            if (objReleaseXmlHeader.OriginLocation.First.Location2.Exists)
                            {
                                // The origin location is matched by origin company id, location
                                // number and description.
                                objRelease.IdOriginLocation = WebServiceValidation.ValidLocation(idCompanyOriginLocation,
                                    objReleaseXmlHeader.OriginLocation.First.Location2.First.LocationNumber.Value, 
                                    objReleaseXmlHeader.OriginLocation.First.Location2.First.Description2.First.Value);

                                if (objRelease.IdOriginLocation == -1)
                                {
                                    ResultObjects objResultLocation = objLocationBLL.LoadNodeXML(objReleaseXmlHeader.OriginLocation.First.Location2.First.Node, 
                                        objReleaseXmlHeader.OriginLocation.First.Company.First.Node, objReleaseXmlHeader.Company.First.CompanyNumber.Value, 
                                        _logInfo, idLogWebService);

                                    objRelease.IdOriginLocation = objResultLocation.IdObject;

                                    if (objRelease.IdOriginLocation == -1)
                                    {
                                        status = false;
                                        objWSTransferParam.ErrorFlag = true;
                                        // Copies the origin location creation's log texts into the
                                        // orders log with the OriginLocation label.
                                        XmlV2Class.Location.Location3 objXmlSupplierLocation = XmlV2Class.Location.Location3.LoadFromString(objResultLocation.XMLDoc.InnerXml);
                                        if (objXmlSupplierLocation.Locations.First.Company.First.Log2.Exists)
                                            if (objXmlSupplierLocation.Locations.First.Company.First.Log2.Count > 0)
                                                if (objXmlSupplierLocation.Locations.First.Company.First.Log2.First.LogText.Exists)
                                                    foreach (XmlV2Class.Location.LogTextType objLogSupplierLocationErrors in objXmlSupplierLocation.Locations.First.Company.First.Log2.First.LogText)
                                                        objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.OriginLocation + ": " + objLogSupplierLocationErrors.Value;
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Company Destination Location

                        // The destination is validated against its own company number and the
                        // header's company number.
                        int idCompanyDestinationLocation = objCompanyBLL.ValidDestination(objReleaseXmlHeader.DestinationLocation.First.Company.First.CompanyNumber.Value, 
                            objReleaseXmlHeader.Company.First.CompanyNumber.Value);
                        if (idCompanyDestinationLocation == -1)
                        {
                            strCompanyNotValid = objReleaseXmlHeader.DestinationLocation.First.Company.First.Type2.First.Value;
                            strType = objSupplierBLL.Definedtype(strCompanyNotValid);
                            // Unlike the other parties, the destination is rejected only for type
                            // 'S'; every other code triggers creation. For example, type 'C'
                            // creates the company, while 'S' logs DestinationInvalid.
                            if (strType == 'S')
                            {
                                status = false;
                                objWSTransferParam.ErrorFlag = true;
                                objXmlOrderLogErrors.LogText.Append().Value = Resources.LogMessages.DestinationInvalid;
                            }
                            else
                            {
                                ResultObjects objResult = objSupplierBLL.LoadXMLNodo(objReleaseXmlHeader.DestinationLocation.First.Company.First.Node, _logInfo, idLogWebService,
                                  objReleaseXmlHeader.Company.First.CompanyNumber.Value, objWSTransferParam);

                                idCompanyDestinationLocation = objResult.IdObject;

                                if (idCompanyDestinationLocation == -1)
                                {
                                    status = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    // Copies the destination creation's log texts into the orders
                                    // log with the DestinationLocation label.
                                    XmlV2Class.Entity.Entity3 objXmlCompanyDestinationLocation = XmlV2Class.Entity.Entity3.LoadFromString(objResult.XMLDoc.InnerXml);
                                    if (objXmlCompanyDestinationLocation.Entities.First.Company.First.Log2.Exists)
                                        if (objXmlCompanyDestinationLocation.Entities.First.Company.First.Log2.Count > 0)
                                            if (objXmlCompanyDestinationLocation.Entities.First.Company.First.Log2.First.LogText.Exists)
                                                foreach (XmlV2Class.Entity.LogTextType objLogCompanyDestinationLocationErrors in objXmlCompanyDestinationLocation.Entities.First.Company.First.Log2.First.LogText)
                                                    objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.DestinationLocation + ": " + objLogCompanyDestinationLocationErrors.Value;
                                }
                            }
                        }

                        if (idCompanyDestinationLocation != -1)
                        {
                            if (objReleaseXmlHeader.DestinationLocation.First.Location2.Exists)
                            {
                                // The destination location is matched by destination company id,
                                // location number and description.
                                objRelease.IdDestinationLocation = WebServiceValidation.ValidLocation(idCompanyDestinationLocation, 
                                    objReleaseXmlHeader.DestinationLocation.First.Location2.First.LocationNumber.Value,
                                    objReleaseXmlHeader.DestinationLocation.First.Location2.First.Description2.First.Value);

                                if (objRelease.IdDestinationLocation == -1)
                                {
                                    ResultObjects objResultLocation = objLocationBLL.LoadNodeXML(objReleaseXmlHeader.DestinationLocation.First.Location2.First.Node,
                                        objReleaseXmlHeader.DestinationLocation.First.Company.First.Node,
                                        objReleaseXmlHeader.Company.First.CompanyNumber.Value, 
                                        _logInfo, idLogWebService);


                                    objRelease.IdDestinationLocation = objResultLocation.IdObject;

                                    if (objRelease.IdDestinationLocation == -1)
                                    {
                                        status = false;
                                        objWSTransferParam.ErrorFlag = true;
                                        // Copies the destination location creation's log texts
                                        // into the orders log with the DestinationLocation label.
                                        XmlV2Class.Location.Location3 objXmlSupplierLocation = XmlV2Class.Location.Location3.LoadFromString(objResultLocation.XMLDoc.InnerXml);
                                        if (objXmlSupplierLocation.Locations.First.Company.First.Log2.Exists)
                                            if (objXmlSupplierLocation.Locations.First.Company.First.Log2.Count > 0)
                                                if (objXmlSupplierLocation.Locations.First.Company.First.Log2.First.LogText.Exists)
                                                    foreach (XmlV2Class.Location.LogTextType objLogSupplierLocationErrors in objXmlSupplierLocation.Locations.First.Company.First.Log2.First.LogText)
                                                        objXmlOrderLogErrors.LogText.Append().Value = Resources.SupplyTrack.DestinationLocation + ": " + objLogSupplierLocationErrors.Value;
                                    }
                                }
                            }
                        }
                        #endregion

                        // The order number comes from OrderItem directly when present, otherwise
                        // from the nested Purcharse_Order_Item element.
                        if (objReleaseXmlHeader.OrderItem.First.OrderNumber.Exists())
                        {
                            strOrderNumber = objReleaseXmlHeader.OrderItem.First.OrderNumber.Value;
                        }
                        else
                        {
                            strOrderNumber = objReleaseXmlHeader.OrderItem.First.Purcharse_Order_Item.First.OrderNumber.First.Value;
                        }


                        // int.Parse throws on non-numeric item text, which reaches the outer catch
                        // and aborts the whole import.
                        intOrderItem = int.Parse(objReleaseXmlHeader.OrderItem.First.Purcharse_Order_Item.First.Item.Value);
                        // createOrderItem returns -1 on failure; this branch only clears status
                        // and adds no log text or ErrorFlag itself.
                        idOrderDetail = createOrderItem(objReleaseXmlHeader, idLogWebService);

                        objRelease.IdOrderDetail = idOrderDetail;

                        if (objRelease.IdOrderDetail == -1)
                        {
                            status = false;
                        }

                        objRelease.Accumulated = objReleaseXmlHeader.Accumulated.First.Value;
                        
                        // The previous release is looked up with the shared finder, whose
                        // ReleaseNumber is overwritten here while IdCompany still holds this
                        // header's company. The first match supplies IdPreviousRelease; no match
                        // logs InvalidReleaseNumber.
                        if (objReleaseXmlHeader.PreviousReleaseNumber.Exists)
                        {
                            objReleaseFinder.ReleaseNumber = objReleaseXmlHeader.PreviousReleaseNumber.First.Value;
                            objListRelease = objReleaseBLL.Select(objReleaseFinder);

                            if (objListRelease.Count > 0)
                                objRelease.IdPreviousRelease = objListRelease[0].IdRelease;
                            else
                            {
                                status = false;
                                objWSTransferParam.ErrorFlag = true;
                                objXmlOrderLogErrors.LogText.Append().Value = Resources.LogMessages.InvalidReleaseNumber;
                            }
                        }

                        // The creator is the login from _logInfo.
                        objRelease.CreatedBy = _logInfo.Login;

                        // Only the first character of the XML type text is stored; for example,
                        // "Firm" becomes 'F'.
                        objRelease.Type = objReleaseXmlHeader.Type2.First.Value[0];

                        // New releases are stored with Status "A", CreationMode "W" and Closed
                        // true.
                        objRelease.Status = "A";

                        objRelease.CreationMode = "W";

                        objRelease.Closed = true;
                        // Event quantities are checked only when every earlier check passed.
                        if (status)
                        {
                            // Event errors go to a Log element appended to the first Events
                            // element, not to the orders-level log; the element is removed below
                            // if it stays empty.
                            Log objXmlRelLogEvent = objReleaseXmlHeader.Events.First.Log2.Append();

                            // Every item of every Events element is checked. One non-positive
                            // quantity blocks the whole release: for quantities 10 and 0, the 0
                            // logs an error and nothing is inserted.
                            foreach (EventsType objXmlReleaseEvent in objReleaseXmlHeader.Events)
                            {
                                foreach (XmlV2Class.Purchase_Order.Release_Item objXmlReleaseItemEvent in objXmlReleaseEvent.Event2)
                                {
                                    if(objXmlReleaseItemEvent.Quantity.First.Value <= 0)
                                    {
                                        status = false;
                                        objWSTransferParam.ErrorFlag = true;
                                        objXmlRelLogEvent.LogText.Append().Value = Resources.SupplyTrack.EventLog + ": " + Resources.SupplyTrack.QuantityGreaterThanZero;
                                    }
                                }
                            }

                            if (objXmlRelLogEvent.LogText.Count == 0)
                                objReleaseXmlHeader.Events.First.Log2.Remove();

                            if (status)
                            {
                                try
                                {
                                    // The detail rows below read objRelease.IdRelease, so they
                                    // depend on this insert having run first.
                                    InsertHeaderRelease(objRelease);

                                    // LastTransference is stamped with local time only after the
                                    // header insert and saved by a separate update; if that update
                                    // fails, the header row remains but no details are written.
                                    objRelease.LastTransference = System.DateTime.Now;
                                    UpdateLastTransference(objRelease);
                                    
                                }
                                catch (SupplyTrackValidationException expSupplyTrack)
                                {
                                    status = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    objXmlOrderLogErrors.LogText.Append().Value = getSupplyTrackErrorMessage(expSupplyTrack.Message);
                                }
                                catch (Exception exp)
                                {
                                    status = false;
                                    objWSTransferParam.ErrorFlag = true;
                                    objXmlOrderLogErrors.LogText.Append().Value = getSupplyTrackErrorMessage(exp.Message);
                                    SupplyTrack.Objects.ErrorLog.Insert(exp);
                                }

                                if (status)
                                {
                                    // Each event item becomes one ReleaseDetail row.
                                    ReleaseDetailBLL objEventBLL = new ReleaseDetailBLL(_logInfo);

                                    foreach (EventsType objXmlReleaseEvent in objReleaseXmlHeader.Events)
                                    {
                                        foreach (XmlV2Class.Purchase_Order.Release_Item objXmlReleaseItemEvent in objXmlReleaseEvent.Event2)
                                        {
                                            // New details start with nothing received and Status
                                            // "N", and their confirmed quantity and date equal the
                                            // requested ones.
                                            objReleaseDetail.ReceivedQuantity = 0;

                                            objReleaseDetail.Status = "N";

                                            objReleaseDetail.Quantity = objXmlReleaseItemEvent.Quantity.First.Value;

                                            objReleaseDetail.ConfirmedQuantity = objXmlReleaseItemEvent.Quantity.First.Value;

                                            objReleaseDetail.Date = objXmlReleaseItemEvent.Date.First.Value.Value;

                                            objReleaseDetail.ConfirmedDate = objXmlReleaseItemEvent.Date.First.Value.Value;

                                            objReleaseDetail.Accumulated = objXmlReleaseItemEvent.Accumulated.First.Value;

                                            objReleaseDetail.IdRelease = objRelease.IdRelease;

                                            // Only the exact, case-sensitive texts DAILY or WEEKLY
                                            // mark a line as firm; "Daily" or "MONTHLY" gives Firm
                                            // false.
                                            if (objXmlReleaseItemEvent.Type2.First.Value == "DAILY" || objXmlReleaseItemEvent.Type2.First.Value == "WEEKLY")
                                                objReleaseDetail.Firm = true;
                                            else
                                                objReleaseDetail.Firm = false;

                                            objEventBLL.Insert(objReleaseDetail);
                                        }
                                    }

                                    /* Release Final Confirmation. */
                                    UbicacionBLL ubicacionBLL = new UbicacionBLL(_logInfo);
                                    ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(_logInfo);
                                    // IdRelease is set on the shared detail object so the
                                    // confirmation update below targets this release.
                                    objReleaseDetail.IdRelease = objRelease.IdRelease;
                                    // Auto-confirmation depends on a setting of the release's
                                    // supplier location.
                                    bool boolAutoReleaseFinalConfirmation = ubicacionBLL.SelectAutoReleaseFinalConfirmation(objRelease.IdSupplierLocation);

                                    if (boolAutoReleaseFinalConfirmation)
                                        releaseDetailBLL.UpdateReleaseConfirmationWhenIsClosed(objReleaseDetail);


                                    // The notification is sent only after the header and all
                                    // details are stored.
                                    SendNotification(objRelease.IdRelease, "Generar");

                                    // A non-empty MessageExeption after the notification sets Band
                                    // on the returned result.
                                    if (MessageExeption != string.Empty)
                                    {
                                        objResultObjects.Band = true;
                                    }

                                }
                            }
                        }                        
                    }
                    else
                    {
                        status = false;
                        objWSTransferParam.ErrorFlag = true;
                        // BLL262 is logged for a release number that already exists for this
                        // company.
                        objXmlOrderLogErrors.LogText.Append().Value = Resources.Errors.BLL262;
                    }
                }
                catch (Exception exp)
                {
                    // The wrapped message replaces #RELEASENUMBER# with this header's number; for
                    // validation exceptions, a line feed and the original message are appended.
                    // The original exception is kept as the inner exception.
                    SupplyTrackUnhandledException objExUnhandled = new SupplyTrackUnhandledException(Resources.LogMessages.WS_UnhandledExceptionRelease.Replace("#RELEASENUMBER#", objReleaseXmlHeader.ReleaseNumber.Value) +
                    (exp is SupplyTrackValidationException? (char)10 + exp.Message: string.Empty),exp);

                    // The wrapped exception is logged before it is rethrown, so the caller never
                    // receives the annotated XML for this call.
                    ErrorLogBLL.InsertErrorLog(objExUnhandled, _logInfo);

                    throw objExUnhandled;
                }

            }

            // Drops the orders-level Log element when no header added an error.
            if (objXmlOrderLogErrors.LogText.Count == 0)
                objXmlOrderRelease.Log2.Remove();

            /* El XMLDoc se le asigna el XmlNode del objeto principal que retorna. */
            XMLDoc.LoadXml(objXmlRelease.Node.InnerXml);

            objResultObjects.XMLDoc = XMLDoc;
            return objResultObjects;
        }

        /// <summary>
        /// Resolves an error message from the resources, or returns the given key.
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        protected string getSupplyTrackErrorMessage(string error)
        {
            // Resolution runs in three steps: first the Errors resources, then a ResourceManager
            // whose base name comes from the AppStrings app setting, and finally the raw text. For
            // example, a message "X" found in neither resource set comes back as "X" unchanged.
            return Resources.Errors.ResourceManager.GetString(error) ??
                    new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"],
                        System.Reflection.Assembly.GetExecutingAssembly()).GetString(error) ??
                    error;
        }
    }
}
