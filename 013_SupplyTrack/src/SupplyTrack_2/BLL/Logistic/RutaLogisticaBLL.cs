/*
 * Business logic for logistic routes: lookups through a route DAL, plus a bulk import that inserts
 * or updates routes and their via stops from XML. Most query methods point the DAL at this
 * object's mapper, run one DAL call inside a transaction, pass SupplyTrack exceptions through and
 * wrap any other failure with the connection, login and request URL. LoadXML walks a typed model
 * and a DOM copy of the same XML in step. It resolves company, transport type, cities and measure
 * units to ids, creates missing origin and destination records, writes log entries into the DOM
 * copy and returns that copy. LoadNodeXML wraps one route node in a company envelope and feeds it
 * to LoadXML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Xml;
using System.Web;
using System.Net.Mail;
using XmlV2Class.Logistic_Route;
using IBatisNet.DataMapper.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The mapper, li, Culture, idCompany and Connection members used below are not declared here
    /// and come from GenericBLL.
    /// </summary>
    public class RutaLogisticaBLL : GenericBLL<RutaLogistica, RutaLogisticaDAL, int, SupplyTrack.Objects.RutaLogisticaFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">Login Information</param>
        public RutaLogisticaBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Unlike the base Select, an empty result counts as an error: callers get a validation
        /// exception with code BLL235 instead of an empty list.
        /// </summary>
        public override IList<RutaLogistica> Select(RutaLogisticaFinder param)
        {
            IList<RutaLogistica> lstRutaLogistica = base.Select(param);
            
            if (lstRutaLogistica.Count.Equals(0))
                throw new SupplyTrackValidationException("BLL235");

            return lstRutaLogistica;
        }      

        /// <summary>
        /// Select an object of type RutaLogistica
        /// </summary>
        /// <param name="idLogisticRoute"></param>
        /// <returns>RutaLogistica</returns>
        public RutaLogistica SelectWithVias(int idLogisticRoute)
        {
            RutaLogistica result = null;
            RutaLogisticaFinder finder = new RutaLogisticaFinder();
            ViasXRutaLogisticaFinder ViaFinder = new ViasXRutaLogisticaFinder();
            IList<RutaLogistica> lstResult = null;

            try
            {
                // The query is asked to include origin and destination descriptions and is scoped
                // by route id, the caller's culture and the company.
                finder.WithOriginDestinationDescription = true;
                finder.IdRutaLogistica = idLogisticRoute;
                finder.Cultura = this.Culture;
                finder.IdCompania = idCompany;

                // This goes through the overridden Select, so an unknown route id raises BLL235
                // instead of reaching the null return at the end.
                lstResult = Select(finder);

                if (lstResult != null && lstResult.Count > 0)
                {
                    result = lstResult[0];
                    // Vias are fetched by the id of the route actually returned, in the same
                    // culture as the route, and attached to it.
                    ViaFinder.IdLogisticRoute = result.IdRutaLogistica;
                    ViaFinder.Culture = this.Culture;
                    result.LstVias = SelectViasXRutaLogistica(ViaFinder);
                }
            }
            catch (SupplyTrackException ste)
            {
                // This method opens no transaction itself, so the rollback runs only if a session
                // was already open on the shared mapper.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any exception that is not already a SupplyTrack exception is wrapped with the
                // connection, login and current request URL, so this path expects to run inside an
                // HTTP request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }

        //*Vias*//
        private IList<ViasXRutaLogistica> SelectViasXRutaLogistica(ViasXRutaLogisticaFinder finder)
        {
            try
            {
                // The via DAL is given this object's mapper so its query runs on the same session;
                // any failure is rethrown as a plain Exception that carries only the original
                // message text.
                ViasXRutaLogisticaDAL dao = new ViasXRutaLogisticaDAL();
                dao.Map = this.mapper;
                return dao.Select(finder);
            }
            catch (Exception exc)
            {
                throw new Exception("Error-Tier:DAL; Class: ViasXRutaLogistica; Method: Select; " + exc.Message);
            }
        }

        //*Select by origin and destination*//
        public RutaLogistica SelectRutaLogisticabyOriginDestination(RutaLogisticaFinder param)
        {
            RutaLogisticaDAL dao = new RutaLogisticaDAL();
            RutaLogistica lstRutaLogisticabyOriginDestination = new RutaLogistica();

            // Setting Map ties the DAL to this BLL's mapper, so the select runs inside the
            // transaction begun below.
            dao.Map = this.mapper;
            try
            {
                // A DAL failure is first rewrapped as a plain Exception, which the outer catch
                // then turns into SupplyTrackUnhandledException; the SupplyTrackException branch
                // is reached only by such exceptions from beginning or committing the transaction.
                mapper.BeginTransaction();
                try
                {
                    lstRutaLogisticabyOriginDestination = dao.SelectRutaLogisticabyOriginDestination(param);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:RutaLogisticaBLL.cs; Class:RutaLogisticaDAL; Method:SelectRutaLogisticabyOriginDestination;\n" + exc.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstRutaLogisticabyOriginDestination;
        }

        //*Select Ruta Logistica by Quote Detail *//
        public RutaLogistica SelectRutaCotizacion(int idQuoteDetail)
        {
            RutaLogisticaDAL dao = new RutaLogisticaDAL();
            RutaLogistica lstRutaLogisticabyOriginDestination = new RutaLogistica();
            RutaLogisticaFinder finder = new RutaLogisticaFinder();

            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    // Same transaction and error wrapping as the origin and destination select,
                    // but the finder is built here from the quote detail id alone.
                    finder.IdQuoteDetail = idQuoteDetail;
                    lstRutaLogisticabyOriginDestination = dao.SelectRutaCotizacion(finder);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:RutaLogisticaBLL.cs; Class:RutaLogisticaDAL; Method:SelectRutaCotizacion;\n" + exc.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstRutaLogisticabyOriginDestination;
        }

        //*Select the Origin and Destination*//
        public RutaLogistica SelectOriginDestination(RutaLogisticaFinder param)
        {
            RutaLogisticaDAL dao = new RutaLogisticaDAL();
            RutaLogistica lstOriginDestination = new RutaLogistica();

            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    // Runs under the transaction begun above, and failures follow the same
                    // two-stage wrapping into SupplyTrackUnhandledException.
                    lstOriginDestination = dao.SelectOriginDestination(param);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:RutaLogisticaBLL.cs; Class:RutaLogisticaDAL; Method:SelectOriginDestination;\n" + exc.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstOriginDestination;
        }

        /*Insert*/
        public int InsertRutaLogistica(RutaLogisticaFinder param)
        {
            // Unlike the selects, this DAL is not given this object's mapper and no transaction is
            // opened here; the returned value is the new route id that LoadXML records.
            RutaLogisticaDAL dao = new RutaLogisticaDAL();
            return dao.InsertRutaLogistica(param);
        }

        /// <summary>
        /// Gets the Logistic Routes in XML and do the inserts or updates
        /// </summary>
        /// <param name="xmlDoc">Logistic Route in XML Doc</param>
        /// <param name="objLoginInfo">Login Info</param>
        /// <param name="idLogWebService">WS Log Id</param>
        /// <param name="objWSTransferParam">WS Trasnfer object to know custom WS transference</param>
        /// <returns></returns>
        public ResultObjects LoadXML (XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // The DOM copy is the document that receives log entries and is returned in the
            // result; the input document is only read, through the typed model.
            XmlDocument xmlResult = new XmlDocument();
            xmlResult.LoadXml(xmlDoc.InnerXml);
            ResultObjects result = new ResultObjects();

            // Only the first LogisticRoutes element of the typed model is processed; the DOM
            // cursors below move with NextSibling in step with its Company and LogisticRoute
            // collections.
            XmlV2Class.Logistic_Route.Logistic_Route2 LogisticRoutes = XmlV2Class.Logistic_Route.Logistic_Route2.LoadFromString(xmlDoc.InnerXml);
            XmlV2Class.Logistic_Route.LogisticRoutesType LogisticRoute = LogisticRoutes.LogisticRoutes.First;
            
            XmlNode companyNode, logisticRouteNode;
            bool flagError = false;
            // Stays -1 until a route is found or inserted and is not reset between routes, but
            // vias are attached only when the current route passed validation and was saved in the
            // same pass.
            int idLogisticRoute = -1;

            // Cursor over Company elements in the DOM copy; it moves to the next sibling at the
            // end of each company pass and anchors company-level log entries.
            companyNode = xmlResult.SelectSingleNode("descendant::Company");

            foreach (XmlV2Class.Logistic_Route.CompanyType3 company in LogisticRoute.Company)
            {
                flagError = false;
                // The error flags are reset for each company and again for each route and via, so
                // they always describe the item currently being processed.
                objWSTransferParam.ErrorFlag = false;

                //*Validate that Entity insn't null*//
                Entidad entidad = new Entidad();
                entidad.NumeroEntidad = company.CompanyNumber.Value;

                EntidadBLL objEntidadBLL = new EntidadBLL(objLoginInfo);
                // The company number is resolved to an entity. A null result means the company is
                // unknown: its routes are skipped, and a log entry is added when a web-service log
                // id is given.
                Entidad EntidadByEntidadCompany = objEntidadBLL.SelectEntityByEntidadCompany(entidad);

                if ((Entidad)EntidadByEntidadCompany != null)
                {
                    // Cursor over the current company's LogisticRoute elements; route-level log
                    // entries are attached at this node.
                    logisticRouteNode = companyNode.SelectSingleNode("descendant::LogisticRoute");

                    foreach (XmlV2Class.Logistic_Route.LogisticRoute logisticRoute in company.LogisticRoute2)
                    {
                        try
                        {
                            flagError = false;
                            objWSTransferParam.ErrorFlag = false;
                            RutaLogisticaFinder rutaLogisticaFinder = new RutaLogisticaFinder();
                            // Routes are identified by the resolved entity id together with the
                            // route number from the XML.
                            rutaLogisticaFinder.IdCompania = EntidadByEntidadCompany.IdEntidad;
                            rutaLogisticaFinder.Numero = logisticRoute.Number.Value;

                            CatalogoBLL catBLL = new CatalogoBLL(objLoginInfo);
                            Catalogo objCat = new Catalogo();
                            objCat.Name = logisticRoute.TransportType2.Value;
                            // The transport type is given by name in the XML and is stored as the
                            // matching catalog id.
                            rutaLogisticaFinder.IdTipoTransporte = catBLL.SelectTransportType(objCat);

                            OriginDestinationsBLL oDBll = new OriginDestinationsBLL();

                            OriginDestination origen = new OriginDestination
                            {
                                Name = logisticRoute.Origin.First.Name.Value,
                                Locode = logisticRoute.Origin.First.LOCODE.Value
                            };

                            OriginDestination destino = new OriginDestination
                            {
                                Name = logisticRoute.Destination.First.Name.Value,
                                Locode = logisticRoute.Destination.First.LOCODE.Value
                            };

                            // Origins are matched by LOCODE, and -1 means no record. For example,
                            // an unknown origin LOCODE returns -1, its city id is looked up by
                            // that LOCODE, a new origin/destination record is inserted, and the id
                            // it returns becomes IdCiudadOrigen.
                            rutaLogisticaFinder.IdCiudadOrigen = oDBll.SelectOrigenDestinoByLOCODE(origen);

                            if (rutaLogisticaFinder.IdCiudadOrigen == -1)
                            {
                                Catalogo cat = new Catalogo();
                                cat.StringVar2 = origen.Locode;

                                origen.IdCiudad = catBLL.SelectCityByLOCODE(cat);
                                rutaLogisticaFinder.IdCiudadOrigen = oDBll.InsertOriginDestination(origen);
                            }

                            // The destination goes through the same LOCODE lookup and the same
                            // insert-on-miss step as the origin.
                            rutaLogisticaFinder.IdCiudadDestino = oDBll.SelectOrigenDestinoByLOCODE(destino);

                            if (rutaLogisticaFinder.IdCiudadDestino == -1)
                            {
                                Catalogo cat = new Catalogo();
                                cat.StringVar2 = destino.Locode;

                                destino.IdCiudad = catBLL.SelectCityByLOCODE(cat);
                                rutaLogisticaFinder.IdCiudadDestino = oDBll.InsertOriginDestination(destino);
                            }

                            // ZIP codes are optional on both ends and are copied only when the
                            // element is present.
                            if (logisticRoute.Destination.First.ZIPCode.Exists())
                            {
                                rutaLogisticaFinder.CPDestination = logisticRoute.Destination.First.ZIPCode.Value;
                            }

                            if (logisticRoute.Origin.First.ZIPCode.Exists())
                            {
                                rutaLogisticaFinder.CPOrigin = logisticRoute.Origin.First.ZIPCode.Value;
                            }

                            // The transit quantity is copied before its unit is checked, so the
                            // finder holds it even when the unit is rejected.
                            rutaLogisticaFinder.TransitTime = logisticRoute.TransitTime.First.Quantity.Value;

                            // A transit time whose unit type is not TIME is logged as invalid and
                            // blocks the save only when a web-service log id is given; with a log
                            // id of 0 the value is accepted as is.
                            if (logisticRoute.TransitTime.First.MeasureUnit2.First.Type2.Value != "TIME")
                            {
                                if (idLogWebService != 0)
                                {
                                    logisticRouteNode = WebServiceClass.AddLogResult(xmlResult, logisticRouteNode, Resources.LogMessages.MUnitInvalid, idLogWebService, objLoginInfo);
                                    flagError = true;
                                    objWSTransferParam.ErrorFlag = true;
                                }
                            }

                            rutaLogisticaFinder.Distance = logisticRoute.Distance.First.Quantity.Value;

                            // The distance unit type must be DISTANCE. Its unit name is then
                            // mapped to a measure catalog id, and an unknown name leaves
                            // IdUMDistancia unset without any error. Other unit types are handled
                            // like the transit-time check.
                            if (logisticRoute.Distance.First.MeasureUnit2.First.Type2.Value == "DISTANCE")
                            {
                                CatMeasureUnitBLL measureBLL = new CatMeasureUnitBLL(objLoginInfo);
                                Catalogo catMeasure = new Catalogo();
                                catMeasure.Name = logisticRoute.Distance.First.MeasureUnit2.First.Name.Value;
                                Catalogo measure = measureBLL.SelectMeasure(catMeasure);

                                if ((Catalogo)measure != null)
                                {
                                    rutaLogisticaFinder.IdUMDistancia = measure.IdCatalogo;
                                }
                            }
                            else
                            {
                                if (idLogWebService != 0)
                                {
                                    logisticRouteNode = WebServiceClass.AddLogResult(xmlResult, logisticRouteNode, Resources.LogMessages.MUnitInvalid, idLogWebService, objLoginInfo);
                                    flagError = true;
                                    objWSTransferParam.ErrorFlag = true;
                                }
                            }

                            if (!flagError)
                            {
                                // Upsert: a route already matching the finder's keys is updated,
                                // otherwise a new one is inserted. The id is written to the result
                                // either way, so with several routes IdObject holds the last one
                                // saved.
                                RutaLogistica oldLogisticRoute = selectLogisticRoute(rutaLogisticaFinder);

                                if (oldLogisticRoute != null)
                                {
                                    idLogisticRoute = oldLogisticRoute.IdRutaLogistica;
                                    result.IdObject = idLogisticRoute;

                                    UpdateLogisticRoute(rutaLogisticaFinder);
                                }
                                else
                                {
                                    idLogisticRoute = InsertRutaLogistica(rutaLogisticaFinder);
                                    result.IdObject = idLogisticRoute;
                                }
                            }

                            // Vias are replaced wholesale. All stored vias of the route are
                            // deleted first, and the new list is inserted only if every via
                            // validated; otherwise the route goes through
                            // UpdateLogisticRouteActivo and its previous vias stay deleted.
                            if (logisticRoute.Via.Exists && !flagError)
                            {
                                ViasXRutaLogisticaBLL viaBLL = new ViasXRutaLogisticaBLL(objLoginInfo);
                                ViasXRutaLogistica Via = new ViasXRutaLogistica
                                {
                                    IdRutaLogistica = idLogisticRoute
                                };
                                // Puts the route id on the finder so that
                                // UpdateLogisticRouteActivo, reached after a failed via, targets
                                // this route.
                                rutaLogisticaFinder.IdRutaLogistica = idLogisticRoute;

                                viaBLL.DeleteViaXRutaLogistica(Via);

                                List<ViasXRutaLogistica> lstVias = new List<ViasXRutaLogistica>();

                                // Cursor over Via elements of the current route node, used to
                                // anchor via-level log entries.
                                XmlNode viaNode = logisticRouteNode.SelectSingleNode("descendant::Via");

                                foreach (XmlV2Class.Logistic_Route.LocationVia via in logisticRoute.Via)
                                {
                                    flagError = false;
                                    // Because the flag is reset for every via and the break below
                                    // leaves the loop with it still set, the check after the loop
                                    // is true only when a via was rejected.
                                    objWSTransferParam.ErrorFlag = false;

                                    ViasXRutaLogistica per_via = new ViasXRutaLogistica();
                                    per_via.IdRutaLogistica = idLogisticRoute;
                                    per_via.OrdenNumber = via.SequentialNumber.Value;

                                    if (via.Port.First.ZIPCode.Exists()) per_via.CP = via.Port.First.ZIPCode.Value;

                                    per_via.DistanciaTramo = via.Distance.First.Quantity.Value;

                                    // With a log id, a via whose distance unit type is not
                                    // DISTANCE stops the whole via loop; with a log id of 0 the
                                    // via is kept.
                                    if (via.Distance.First.MeasureUnit2.First.Type2.Value != "DISTANCE")
                                    {
                                        if (idLogWebService != 0)
                                        {
                                            viaNode = WebServiceClass.AddLogResult(xmlResult, viaNode, Resources.LogMessages.MUnitInvalid, idLogWebService, objLoginInfo);
                                            flagError = true;
                                            objWSTransferParam.ErrorFlag = true;
                                            break;
                                        }
                                    }

                                    OriginDestination port = new OriginDestination();
                                    port.Locode = via.Port.First.LOCODE.Value;
                                    port.Name = via.Port.First.Name.Value;

                                    // Unlike the origin and destination checks, any id that is not
                                    // positive counts as missing here and creates a new port
                                    // record.
                                    int idPortLocode = oDBll.SelectOrigenDestinoByLOCODE(port);

                                    if (idPortLocode > 0)
                                        per_via.IdPuerto = idPortLocode;
                                    else
                                    {
                                        Catalogo cat = new Catalogo();
                                        cat.StringVar2 = port.Locode;

                                        port.IdCiudad = catBLL.SelectCityByLOCODE(cat);
                                        per_via.IdPuerto = oDBll.InsertOriginDestination(port);
                                    }

                                    if (!flagError)
                                    {
                                        lstVias.Add(per_via);
                                    }

                                    // Advances the DOM cursor so the next via's log entry lands on
                                    // its own element.
                                    viaNode = viaNode.NextSibling;
                                }

                                if (flagError)
                                {
                                    UpdateLogisticRouteActivo(rutaLogisticaFinder);
                                }
                                else
                                {
                                    viaBLL.InsertViasXRutaLogistica(lstVias);
                                }
                            }

                            // Advances the route cursor only after a route is fully handled; an
                            // exception leaves it in place and ends the import.
                            logisticRouteNode = logisticRouteNode.NextSibling;
                        }
                        catch (Exception ex)
                        {
                            // A failure on any route is logged with its number substituted into
                            // the message template and then rethrown, which stops processing of
                            // all remaining routes and companies.
                            SupplyTrackUnhandledException ex2 = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionLogisticRoute.Replace("#ROUTENUMBER#", logisticRoute.Number.Value), ex);
                            ErrorLogBLL.InsertErrorLog(ex2, li);
                            throw ex2;
                        }
                    }
                }
                else
                {
                    if (idLogWebService != 0)
                    {
                        // Unknown companies are only reported in the returned XML, and only when a
                        // web-service log id is given; nothing is thrown.
                        companyNode = WebServiceClass.AddLogResult(xmlResult, companyNode, Resources.LogMessages.CompanyNumberNotValid, idLogWebService, objLoginInfo);
                    }
                }

                // The company cursor advances whether or not the company was found, keeping it
                // aligned with the typed Company collection.
                companyNode = companyNode.NextSibling;
            }
            // The returned document is the annotated copy, so callers read any per-item log
            // entries from it.
            result.XMLDoc = xmlResult;
            return result;
        }

        /// <summary>
        /// Gets only one Logistic Route in XML Node and do the inserts or updates
        /// </summary>
        /// <param name="LogisticNode">Logistic Route in XML node</param>
        /// <param name="CompanyNumber">Company Number</param>
        /// <param name="objLoginInfo">Login Info</param>
        /// <param name="idLogWebService">WS Log Id</param>
        /// <param name="objWSTransferParam">WS Trasnfer object to know custom WS transference</param>
        /// <returns></returns>
        public ResultObjects LoadNodeXML(XmlNode LogisticNode, string CompanyNumber, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            // Builds a minimal LogisticRoutes, Company and route-node document so a single route
            // goes through the same parser and import as a full upload.
            XmlDocument outXmlDoc = new XmlDocument();

            XmlElement root = outXmlDoc.CreateElement("LogisticRoutes");
            outXmlDoc.AppendChild(root);

            XmlElement element = outXmlDoc.CreateElement("Company");
            element.SetAttribute("CompanyNumber", CompanyNumber);
            root.AppendChild(element);

            // ImportNode makes a deep copy owned by the new document, because a node from another
            // document cannot be appended directly.
            XmlNode imported = element.OwnerDocument.ImportNode(LogisticNode, true);
            element.AppendChild(imported);

            ResultObjects result = LoadXML(outXmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);

            return result;
        }

        /*Select RutaLogistica by compnayId, CiudadOrigen and CiudadDestino */
        public RutaLogistica selectLogisticRoute(RutaLogisticaFinder param)
        {
            // LoadXML treats a null result as the signal to insert; this DAL is created without
            // this object's mapper.
            RutaLogisticaDAL dao = new RutaLogisticaDAL();
            return dao.selectLogisticRoute(param);
        }

        public void UpdateLogisticRoute(RutaLogisticaFinder param)
        {
            // Thin wrapper with no transaction or error wrapping; exceptions reach the caller,
            // such as LoadXML, unchanged.
            RutaLogisticaDAL dao = new RutaLogisticaDAL();
            dao.UpdateLogisticRoute(param);
        }

        public void UpdateLogisticRouteActivo(RutaLogisticaFinder param)
        {
            // Called by LoadXML when a via fails validation, with the route id already set on the
            // finder.
            RutaLogisticaDAL dao = new RutaLogisticaDAL();
            dao.UpdateLogisticRouteActivo(param);
        }

        public IList<RutaLogistica> GetRoutesByOriginCityORdestinationCity(RutaLogisticaFinder finder)
        {
            // Unlike the other transactional selects in this class, the DAL's Map is not set here
            // before the transaction begins.
            RutaLogisticaDAL dao = new RutaLogisticaDAL();
            IList<RutaLogistica> lstRutaLogistica = new List<RutaLogistica>();

            try
            {
                mapper.BeginTransaction();
                try
                {
                    lstRutaLogistica = dao.SelectRoutesByOriginCityORdestinationCity(finder);
                }
                catch (Exception exc)
                {
                    throw new Exception("Error - Tier:DAL; Location:RutaLogisticaBLL.cs; Class:RutaLogisticaDAL; Method:SelectRoutesByOriginCityORdestinationCity;\n" + exc.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstRutaLogistica;
        }
    }
}
