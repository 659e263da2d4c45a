/*
 * Manages unit-of-measure conversions: CRUD and queries delegated to
 * ConversionesUnidadesMedidaDAL, a web-service XML import of part conversions, and lookups that
 * turn a pair of units into a factor. Transactional methods share the inherited mapper with the
 * DAL, so one session governs begin, commit and rollback. The import reads each PartConversion
 * element, resolves company, part, supplier and unit ids, then upserts through
 * InsertUpdateMeasurementUnitConversion and writes a per-item result into an XML copy.
 * ValidateConversion narrows from part-by-supplier to part to general conversions, and
 * GetConversionFactor_Main tries direct then reverse lookups, inverting a reverse factor.
 */
#region Using

using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;
using System.Xml;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for conversion records keyed by int; mapper, Connection and li used
    /// throughout come from GenericBLL, since this class is not partial and declares none of them.
    /// </summary>
    public class ConversionesUnidadesMedidaBLL : GenericBLL<ConversionesUnidadesMedida, ConversionesUnidadesMedidaDAL, int, ConversionesUnidadesMedidaFinder>
    {
        /// <summary>
        /// Outcome kinds passed to GeneraMensajeErrorConversionUOM to pick the resource text of a
        /// validation error; the three Ambiguity values match the search tiers of
        /// ValidateConversion.
        /// </summary>
        public enum ErrorsConversionUOM
        {
            /// <summary>
            /// Has no case in the message switch, so a message built with it stays empty.
            /// </summary>
            WithOutAmbiguity,
            AmbiguityParteXProveedor,
            AmbiguityParte,
            AmbiguityUOMGeneral,
            DoesNotExistConversion
        }

        /// <summary>
        /// Passes the login info to the base, which keeps it as li; later methods hand li on to the
        /// other BLL classes they create.
        /// </summary>
        public ConversionesUnidadesMedidaBLL(LoginInfo li)
            : base(li)
        {
        }

        #region Propiedades


        #endregion

        #region Public methods

        /// <summary>
        /// Select conversion measurement unit loaded.
        /// </summary>
        /// <param name="finder">Parameter header</param>
        /// <returns>Returns conversion measurement unit loaded.</returns>
        public IList<ConversionesUnidadesMedida> SelectConversionMeasurementUnitsLoaded(ConversionesUnidadesMedidaFinder finder)
        {
            // A fresh DAL is built on every call with no mapper assigned and no transaction or
            // exception wrapping, so whatever the DAL throws reaches the caller unchanged.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.SelectConversionMeasurementUnitsLoaded(finder);
        }


        /// <summary>
        /// Select conversion measurement unit didn't load.
        /// </summary>
        /// <param name="finder">Parameter header</param>
        /// <returns>Returns conversion measurement unit didn't load.</returns>
        public IList<ConversionesUnidadesMedida> SelectConversionMeasurementUnitsDidntLoad(ConversionesUnidadesMedidaFinder finder)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.SelectConversionMeasurementUnitsDidntLoad(finder);
        }


        /// <summary>
        /// Select conversion mesurement unit of the Bill by supplier and loaded.
        /// </summary>
        /// <param name="finder">Parameter header</param>
        /// <returns>Returns conversion measurement unit loaded</returns>
        public IList<ConversionesUnidadesMedida> SelectConversionMeasurementUnitsBySupplierLoaded(ConversionesUnidadesMedidaFinder finder)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.SelectConversionMeasurementUnitsBySupplierLoaded(finder);
        }


        /// <summary>
        /// Select conversion by supplier and didn't load.
        /// </summary>
        /// <param name="finder">Parameter header</param>
        /// <returns>Returns conversion measurement unit didn't load.</returns>
        public IList<ConversionesUnidadesMedida> SelectConversionMeasurementUnitsBySupplierDidntLoad(ConversionesUnidadesMedidaFinder finder)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.SelectConversionMeasurementUnitsBySupplierDidntLoad(finder);
        }


        /// <summary>
        /// Select custom broker conversion.
        /// </summary>
        /// <param name="finder">Objects header</param>
        /// <returns>Returns custom broker conversion</returns>
        public IList<ConversionesUnidadesMedida> SelectCustomsBrokerConversions(ConversionesUnidadesMedidaFinder finder)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            // Giving the DAL the BLL's own mapper lets the IsSessionStarted checks below roll back
            // the same session the query ran in.
            _ConversionesUnidadesMedidaDAL.Map = mapper;
            IList<ConversionesUnidadesMedida> objResult = null;

            try
            {
                objResult = _ConversionesUnidadesMedidaDAL.SelectCustomsBrokerConversions(finder);
            }
            catch (SupplyTrackException supplyException)
            {
                // A read opens no transaction here, but an outer caller may have, so an open
                // session is rolled back before the error leaves this layer.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Domain exceptions are rethrown as they are, so their messages reach the caller
                // unwrapped.
                throw supplyException;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Any other exception is wrapped with the connection, the user's login and the
                // current request URL; reading HttpContext.Current.Request means this path expects
                // to run inside a web request.
                throw new SupplyTrackUnhandledException(ex, Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objResult;
        }

        /// <summary>
        /// Select company conversion.
        /// </summary>
        /// <returns>Returns a list of objects of measurement unit conversions of the company.</returns>
        public IList<ConversionesUnidadesMedida> SelectCompanyConversions(ConversionesUnidadesMedidaFinder finder)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            _ConversionesUnidadesMedidaDAL.Map = mapper;
            IList<ConversionesUnidadesMedida> objResult = null;

            try
            {
                objResult = _ConversionesUnidadesMedidaDAL.SelectCompanyConversions(finder);
            }
            catch (SupplyTrackException supplyException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw supplyException;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex,Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objResult;
        }


        /// <summary>
        /// Set custom broker Conversion
        /// </summary>
        /// <param name="param">objects header</param>
        public void SetCustomsBrokerConversion(ConversionesUnidadesMedida param)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            _ConversionesUnidadesMedidaDAL.Map = mapper;

            try
            {
                // Begin and commit bracket only the DAL write, so the catch blocks roll back the
                // whole write when it fails midway.
                mapper.BeginTransaction();
                _ConversionesUnidadesMedidaDAL.SetCustomsBrokerConversion(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw supplyException;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        /// <summary>
        /// Select custom broker conversion cahnged.
        /// </summary>
        /// <param name="finder">objects header</param>
        /// <returns>Returns custom broker conversion cahnged</returns>
        public IList<ConversionesUnidadesMedida> SelectCustomBrokerConversionChanged(ConversionesUnidadesMedidaFinder finder)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            _ConversionesUnidadesMedidaDAL.Map = mapper;
            IList<ConversionesUnidadesMedida> objResult = null;

            try
            {
                objResult = _ConversionesUnidadesMedidaDAL.SelectCustomBrokerConversionChanged(finder);
            }
            catch (SupplyTrackException supplyException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw supplyException;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objResult;
        }


        /// <summary>
        /// Conversion changed
        /// </summary>
        /// <param name="finder">Objects header</param>
        /// <returns>Returns conversion changed</returns>
        public IList<ConversionesUnidadesMedida> SelectCompanyConversionsChanged(ConversionesUnidadesMedidaFinder finder)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            _ConversionesUnidadesMedidaDAL.Map = mapper;
            IList<ConversionesUnidadesMedida> objResult = null;

            try
            {
                objResult = _ConversionesUnidadesMedidaDAL.SelectCompanyConversionsChanged(finder);
            }
            catch (SupplyTrackException supplyException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw supplyException;
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return objResult;
        }

        /// <summary>
        /// Delegates to the DAL's SelectConvercionUnit without a shared mapper or any error
        /// handling.
        /// </summary>
        public ConversionesUnidadesMedida SelectConversion(ConversionesUnidadesMedida objConvercion)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.SelectConvercionUnit(objConvercion);
        }

        /// <summary>
        /// Selects the object conversion unidad medida.
        /// </summary>
        /// <param name="Param">The param.</param>
        public ConversionesUnidadesMedida SelectObjConversionUnidadMedida(ConversionesUnidadesMedida Param)
        {
            // Unlike the transactional methods, no mapper is given to the DAL, yet a failure still
            // rolls back the BLL's open session before rethrowing.
            try
            {
                ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
                return _ConversionesUnidadesMedidaDAL.SelectObjConversionUnidadMedida(Param);
            }
            catch (System.Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Inserts the update measurement unit conversion.
        /// </summary>
        /// <param name="conversion">The conversion.</param>
        public int InsertUpdateMeasurementUnitConversion(ConversionesUnidadesMedida conversion)
        {
            // Upserts a conversion: the existing row is searched by origin unit, destination unit,
            // part and part-by-supplier id, and is updated if found, otherwise a new one is
            // inserted.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            _ConversionesUnidadesMedidaDAL.Map = mapper;

            int idConversion;

            // Only the four key fields go into the filter, so factor or active flag never take
            // part in deciding whether a row already exists.
            ConversionesUnidadesMedida filtro = new ConversionesUnidadesMedida();
            filtro.IdUnidadOrigen = conversion.IdUnidadOrigen;
            filtro.IdUnidadDestino = conversion.IdUnidadDestino;
            filtro.IdParte = conversion.IdParte;
            filtro.IdParteProveedor = conversion.IdParteProveedor;

            // The lookup runs before the try, so a failure here leaves through
            // SelectObjConversionUnidadMedida's own rollback and rethrow.
            filtro = SelectObjConversionUnidadMedida(filtro);

            try
            {
                // A found row supplies the id; for example, if origin 5, destination 9, part 120
                // already exist as conversion 44, the incoming object gets IdConversion 44 and 44
                // is returned.
                if (filtro != null)
                {
                    // Writing the found id back into the caller's object is what makes the DAL
                    // update target that row.
                    conversion.IdConversion = filtro.IdConversion;
                    idConversion = filtro.IdConversion.Value;

                    mapper.BeginTransaction();
                    _ConversionesUnidadesMedidaDAL.UpdateConversionesUnidadesMedida(conversion);
                    mapper.CommitTransaction();
                }
                else
                {
                    mapper.BeginTransaction();
                    // The insert path returns the id the DAL reports for the new row.
                    idConversion = _ConversionesUnidadesMedidaDAL.InsertConversionesUnidadesMedida(conversion);
                    mapper.CommitTransaction();
                }

                // The same id is returned on both paths, so callers cannot tell an insert from an
                // update by the result.
                return idConversion;
            }
            catch (System.Exception ex)
            {

                // Each branch begins its own transaction, so an open session here means the
                // failure happened between begin and commit.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }


        /// <summary>
        /// Load Parts to data base.
        /// </summary>
        /// <param name="xml">Xml header.</param>
        /// <param name="objLoginInfo">Objetc Login information.</param>
        /// <param name="idLogWs">Id Log web service.</param>
        /// <param name="wsTransferParam">web service transfer parameters</param>
        /// <returns>Returns object with information of the results of a process.</returns>
        public ResultObjects LoadXML(XmlDocument xml, LoginInfo objLoginInfo, int idLogWs, WSTransferParam wsTransferParam)
        {
            // Imports part unit conversions from a web-service XML document and returns a
            // ResultObjects holding the last saved id and an XML copy annotated with per-item
            // results.
            ResultObjects objResult = new ResultObjects();

            // The typed XML classes parse the document text; only the first PartConversions block
            // is read on the next line.
            XmlV2Class.PartUnitMeasureConversion.PartUnitMeasureConversion2 partUnitMeasureConversion2 = XmlV2Class.PartUnitMeasureConversion.PartUnitMeasureConversion2.LoadFromString(xml.InnerXml);
            XmlV2Class.PartUnitMeasureConversion.PartConversionsType objPartConversions = partUnitMeasureConversion2.PartConversions.First;
            PartsXSupplierBLL PartsXSupplierBLL = new PartsXSupplierBLL(li);
            PartsXSupplierFinder finder = new PartsXSupplierFinder();
            PartsXSupplier objPartsXSupplier = new PartsXSupplier();

            ConversionesUnidadesMedida objConversion = new ConversionesUnidadesMedida();
            UnitMeasureBLL UnitMeasureBLL = new UnitMeasureBLL(li);
            // 21/06/2013 - Unit measure 
            System.Xml.XmlDocument xmlMGR = new System.Xml.XmlDocument();
            // A second, plain DOM copy of the same XML receives the result notes, so the input
            // document itself is left untouched.
            xmlMGR.LoadXml(xml.InnerXml);
            // Each AddLogResult call returns the node used by the next call, which is why
            // nodePartsMGR is reassigned after every log.
            System.Xml.XmlNode nodePartsMGR = xmlMGR.SelectSingleNode("descendant::PartConversions");
       
            // Each element is checked, then saved or reported; an exception in one element stops
            // the loop for all elements after it.
            foreach (XmlV2Class.PartUnitMeasureConversion.PartConversion partConversion in objPartConversions.PartConversion2)
            {
                try
                {
                    // The flag is reset per element, so a failure in one element does not block
                    // the next one.
                    wsTransferParam.ErrorFlag = false;

                    #region Null Fields

                    // 01/06/2013 - Validation 
                    string CompanyNumber = partConversion.CompanyNumber.Value;
                    // A result of -1 marks an unknown company number; the check below logs and
                    // blocks only when a log id is present.
                    int idCompany = WebServiceValidation.ValidCompany(CompanyNumber);

                    // With idLogWs of 0 or less, an unknown company neither logs nor sets
                    // ErrorFlag, and the -1 id flows into the later lookups.
                    if (idCompany == -1 && idLogWs > 0)
                    {
                        string messageLog = Resources.LogMessages.CompanyNotExist;
                        nodePartsMGR = WebServiceClass.AddLogResult(xmlMGR, nodePartsMGR, messageLog, idLogWs, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PartConversions, xml));
                        wsTransferParam.ErrorFlag = true;
                    }

                    bool Active = partConversion.Active.Value;

                    // 13/06/2013 - Validation 
                    string NumeroParteCompania = partConversion.CompanyPartNumber.First.Value;
                    // Resolves the company part number within the given company; as with the
                    // company, -1 blocks the save only when idLogWs is positive.
                    int intPart = WebServiceValidation.ValidCompanyPart(NumeroParteCompania, CompanyNumber, 'P');

                    if (intPart == -1 && idLogWs > 0)
                    {
                        string messageLog = Resources.LogMessages.PartNotExist.Replace("{0}", NumeroParteCompania);
                        nodePartsMGR = WebServiceClass.AddLogResult(xmlMGR, nodePartsMGR, messageLog, idLogWs, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PartConversions, xml));
                        wsTransferParam.ErrorFlag = true;
                    }

                    // Stays -1 when the element has no supplier number or an empty one, so the
                    // part-by-supplier lookup then searches with -1.
                    int idCompanyEntity = -1;
                    // 01/06/2013 - Validation 
                    if (partConversion.SupplierNumber.Exists)
                    {
                        string SupplierNumber = partConversion.SupplierNumber.First.Value;
                        if (!string.IsNullOrEmpty(SupplierNumber))
                        {
                            idCompanyEntity = WebServiceValidation.ValidChildEntity(idCompany, SupplierNumber, 'P');
                            if (idCompanyEntity == -1 && idLogWs > 0)
                            {
                                string messageLog = Resources.LogMessages.SupplierNotExists;
                                nodePartsMGR = WebServiceClass.AddLogResult(xmlMGR, nodePartsMGR, messageLog, idLogWs, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PartConversions, xml));
                                wsTransferParam.ErrorFlag = true;
                            }
                        }
                    }

                    // 21/06/2013 - relación parte x proveedor
                    finder.IdParte = intPart;
                    // The finder object is shared across loop iterations and both fields are
                    // overwritten each time, so no value carries over.
                    finder.IdProveedor = idCompanyEntity;
                    objPartsXSupplier = PartsXSupplierBLL.SelectIdPartXSupplierOnly(finder);
                    int?  idPartXsupplier = null;
                    // The part-by-supplier id stays null when no relation is found, and the
                    // conversion is then saved for the part alone.
                    if (objPartsXSupplier != null) idPartXsupplier = objPartsXSupplier.IdParteProveedor;

                    string MeasureUnitType;
                    string name;
                   // 21/06/2013 - Unit measure 
                   MeasureUnitType = partConversion.UnitMesaurePart.First.Type2.Value;
                   // The source unit is matched by its name within the unit-of-measure catalog
                   // domain set two lines below.
                   name = partConversion.UnitMesaurePart.First.Name.Value;
                   Catalogo UnitMesaurePart = new Catalogo();
                   CatalogoBLL CatalogoBLL = new CatalogoBLL(li);
                   UnitMesaurePart.IdDominio = (int)CatalogoType.CIMB_UNIDAD_MEDIDA;
                   UnitMesaurePart.Name = name;
                   // An empty type leaves StringVar4 unset; otherwise the type name is looked up
                   // in the unit-type domain and its StringVar1 is copied into StringVar4 of the
                   // unit.
                   if (MeasureUnitType != "")
                   {
                       Catalogo Catalogoowmeasure = new Catalogo();
                       Catalogo Catalogproowmeasure = new Catalogo();
                       Catalogoowmeasure.Name = MeasureUnitType;
                       Catalogoowmeasure.IdDominio = (int)CatalogoType.TIPOS_UNIDAD_MEDIDA;
                       Catalogproowmeasure = CatalogoBLL.SelectCatalogTypeMeasureUnit(Catalogoowmeasure);
                       UnitMesaurePart.StringVar4 = Catalogproowmeasure.StringVar1;
                   }
                   // SelectUMinsertUpdate turns the unit name into the catalog id used as
                   // IdUnidadOrigen.
                   int idUnitMesaurePart = CatalogoBLL.SelectUMinsertUpdate(UnitMesaurePart);
                   // 04/07/2013 - Unit measure 
                   string MeasureUnitTypeCon;
                   string nameCon;
                   MeasureUnitTypeCon = partConversion.UnitMesaureConversion.First.Type2.Value;
                   nameCon = partConversion.UnitMesaureConversion.First.Name.Value;
                   Catalogo UnitMesaureConversion = new Catalogo();
                   // The destination unit goes through the same steps as the source unit, with its
                   // own name and type.
                   CatalogoBLL = new CatalogoBLL(li);
                   UnitMesaureConversion.IdDominio = (int)CatalogoType.CIMB_UNIDAD_MEDIDA;
                   UnitMesaureConversion.Name = nameCon;
                   if (MeasureUnitTypeCon != "")
                   {
                       Catalogo Catalogoowmeasure = new Catalogo();
                       Catalogo Catalogproowmeasure = new Catalogo();
                       Catalogoowmeasure.Name = MeasureUnitTypeCon;
                       Catalogoowmeasure.IdDominio = (int)CatalogoType.TIPOS_UNIDAD_MEDIDA;
                       Catalogproowmeasure = CatalogoBLL.SelectCatalogTypeMeasureUnit(Catalogoowmeasure);
                       UnitMesaureConversion.StringVar4 = Catalogproowmeasure.StringVar1;
                   }
                   int idUnitMesaureConversion = CatalogoBLL.SelectUMinsertUpdate(UnitMesaureConversion);
                   

                   // Source and destination resolving to the same catalog id is logged as an
                   // error, because such a conversion would be meaningless.
                   if (idUnitMesaureConversion == idUnitMesaurePart)
                   {
                       string messageLog = Resources.LogMessages.WS_UnitMeasurementsSameOriginDestiny.Replace("#NAMEDESTINY#", name).Replace("#NAMEORIGIN#", nameCon);
                       nodePartsMGR = WebServiceClass.AddLogResult(xmlMGR, nodePartsMGR, messageLog, idLogWs, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PartConversions, xml));
                       wsTransferParam.ErrorFlag = true;
                   }


                   // 10/07/2013 - Unit measure 
                   decimal ConversionFactor = decimal.Parse(partConversion.ConversionFactor.First.Value.ToString() );

                   // Zero and negative factors are rejected; for example a factor of 0 logs the
                   // resource message with #CONVERSIONFACTOR# replaced by 0 and sets the flag.
                   if (ConversionFactor <= 0)
                   {
                     
                       string messageLog = Resources.LogMessages.WS_UnitMeasurementsConversionFactorLessThanZero.Replace("#CONVERSIONFACTOR#", ConversionFactor.ToString());
                       nodePartsMGR = WebServiceClass.AddLogResult(xmlMGR, nodePartsMGR, messageLog, idLogWs, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PartConversions, xml));
                       wsTransferParam.ErrorFlag = true;

                   }



                    // The save happens only when no check in this element raised the flag; each
                    // failed check has already logged its own message.
                    if (!wsTransferParam.ErrorFlag)
                    {
                        // The same objConversion instance is reused for every element, and
                        // InsertUpdateMeasurementUnitConversion may write an IdConversion into it.
                        objConversion.IdUnidadOrigen = idUnitMesaurePart;
                        objConversion.IdUnidadDestino = idUnitMesaureConversion;
                        objConversion.Factor = ConversionFactor;
                        objConversion.IdParte = intPart;
                        objConversion.IdParteProveedor = idPartXsupplier;
                        objConversion.Activo = Active;
                        objConversion.IdParte = intPart;

                        // Each saved element commits in its own transaction, so elements saved
                        // before a later failure stay in the database.
                        int idConversion = InsertUpdateMeasurementUnitConversion(objConversion);

                        // Overwritten on each success, so after the loop it holds the id of the
                        // last saved conversion.
                        objResult.IdObject = idConversion;

                        string messageSucessful = Resources.SupplyTrack.PartNumber + " " + NumeroParteCompania + " " + Resources.LogMessages.OKXML + ".";
                        // This overload of AddLogResult takes no log id, and the success note is
                        // written to the XML copy even when idLogWs is 0.
                        nodePartsMGR = WebServiceClass.AddLogResult(xmlMGR, nodePartsMGR, messageSucessful);

                        // The database log entry is written only when a web-service log id was
                        // supplied.
                        if (idLogWs > 0)
                            WebServiceClass.RegisterLog(li, idLogWs, nodePartsMGR, messageSucessful, WebServiceClass.GetDocumentNumber(WebServiceType.PartConversions, xml));

                    }
                    else
                    {
                        // Built from the part number and the resource text for information that
                        // could not be transferred, after the specific errors were logged above.
                        string messageSucessful = Resources.SupplyTrack.PartNumber + " " + NumeroParteCompania + " " + Resources.LogMessages.InformationNotBeTranferred + ".";
                        nodePartsMGR = WebServiceClass.AddLogResult(xmlMGR, nodePartsMGR, messageSucessful, idLogWs, objLoginInfo, WebServiceClass.GetDocumentNumber(WebServiceType.PartConversions, xml));

                        if (idLogWs > 0)
                            WebServiceClass.RegisterLog(li, idLogWs, nodePartsMGR, messageSucessful, WebServiceClass.GetDocumentNumber(WebServiceType.PartConversions, xml));
                    }
                    #endregion
                }
                catch (System.Exception exc)
                {
                    // The wrapped exception names the part and, if present, the supplier number of
                    // the failing element, and is stored in the error log before rethrowing.
                    SupplyTrackUnhandledException stEx = new SupplyTrackUnhandledException(exc.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionPartConversion.Replace("#PART_NUMBER#", partConversion.CompanyPartNumber.First.Value).Replace("#SUPPLIER_NUMBER#", partConversion.SupplierNumber.Exists ? partConversion.SupplierNumber.First.Value : ""), exc);
                    ErrorLogBLL.InsertErrorLog(stEx, objLoginInfo);
                    // Rethrowing ends the whole import, so result notes for later elements are
                    // never produced and objResult is not returned.
                    throw stEx;
                }
            }
            // The annotated copy is attached only when every element finished without an
            // exception.
            objResult.XMLDoc = xmlMGR;

            return objResult;
        }


        /// <summary>
        /// Regresa la cantidad convertida
        /// </summary>
        /// <param name="IdSourceUnit">Id unidad de medida de origen</param>
        /// <param name="IdTargetUnit">Id unidad de medida de destino</param>
        /// <param name="IdPart">Id Parte</param>
        /// <param name="Quantity">Cantidad a la cual se le desea aplicar la conversion</param>
        /// <returns>Cantidad resultante de la conversion</returns>
        public decimal? ConvertQuantity(int IdSourceUnit, int IdTargetUnit, int IdPart, decimal Quantity)
        {
            // Same unit ids return the quantity untouched without a database call; otherwise the
            // quantity is multiplied by the DAL's factor.
            if (IdSourceUnit == IdTargetUnit)
                return Quantity;

            ConversionesUnidadesMedidaFinder finder = new ConversionesUnidadesMedidaFinder();
            finder.IdSourceUnit = IdSourceUnit;
            finder.IdTargetUnit = IdTargetUnit;

            // A negative part id means no part filter and is sent as null.
            if (IdPart < 0) finder.IdPart = null;
            else finder.IdPart = IdPart;

            ConversionesUnidadesMedidaDAL dalconversiones = new ConversionesUnidadesMedidaDAL();

            // The DAL returns a nullable factor; null means no conversion was found.
            decimal? conversion = dalconversiones.ConvertQuantity(finder);

            // For example, 12 with a factor of 0.5 gives 6; with no factor the result is null
            // rather than zero, so callers must handle null.
            if (conversion != null)
                return Quantity * conversion;
            else
                return conversion;
        }

        /// <summary>
        /// Regresa la cantidad convertida
        /// </summary>
        /// <param name="IdSourceUnit">Id unidad de medida de origen</param>
        /// <param name="IdTargetUnit">Id unidad de medida de destino</param>
        /// <param name="IdPart">Id Parte</param>
        /// <param name="IdPartXSupplier">Id Parte X Proveedor</param>
        /// <param name="Quantity">Cantidad a la cual se le desea aplicar la conversion</param>
        /// <returns>Cantidad resultante de la conversion</returns>
        public decimal? ConvertQuantity(int IdSourceUnit, int IdTargetUnit, int IdPart, int IdPartXSupplier, decimal Quantity)
        {
            // Same conversion as the overload above, narrowed further by the part-by-supplier id.
            if (IdSourceUnit == IdTargetUnit)
                return Quantity;

            ConversionesUnidadesMedidaFinder finder = new ConversionesUnidadesMedidaFinder();
            finder.IdSourceUnit = IdSourceUnit;
            finder.IdTargetUnit = IdTargetUnit;
            // Here the part id is passed on as given, with no mapping of negative values to null.
            finder.IdPart = IdPart;
            finder.IdParteProveedor = IdPartXSupplier;

            ConversionesUnidadesMedidaDAL dalconversiones = new ConversionesUnidadesMedidaDAL();

            decimal? conversion = dalconversiones.ConvertQuantity(finder);

            if (conversion != null)
                return Quantity * conversion;
            else
                return conversion;
        }

        // 12/07/2013 36.1 Validación de conversiones unidad medida.
        /// <summary>
        /// Busca la conversion entre dos unidades de medida para la parte y proveedor indicados.
        /// </summary>
        /// <param name="IdUnidadOrigen">Id de la unidad de origen</param>
        /// <param name="IdUnidadDestino">Id de la unidad de destino</param>
        /// <param name="IdParte">Id de la parte</param>
        /// <param name="IdPartesXProveedor">Id de la relacion parte proveedor</param>
        /// <returns>La conversion encontrada</returns>
        public ConversionesUnidadesMedida ValidateConversion(int IdUnidadOrigen, int IdUnidadDestino, int? IdParte, int? IdPartesXProveedor)
        {
            // Searches three tiers in order, part-by-supplier, then part, then general units, and
            // returns from the first tier that gives any rows; a tier with no rows falls through
            // to the next one.
            IList<ConversionesUnidadesMedida> lstConversionUOM;

            // 19/12/2013 - Ajustes en la busqueda de conversiones de unidades de medida considerando lo siguiente:
            // a) Primero buscar conversion para la parte y proveedor de la po.
            // b) Si no se encuentra conversion entonces buscar conversion para la parte.
            // c) Si no se encuentra entonces buscar conversion sin parte ni proveedor (uom generales).
            
            // Si existe IdParteProveedor, busca parte X proveedor
            if (IdPartesXProveedor != null)
            {
                // The first tier searches by part-by-supplier id only, with the part id left null.
                lstConversionUOM = SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = IdUnidadOrigen, IdTargetUnit = IdUnidadDestino, IdParteProveedor = (int)IdPartesXProveedor, IdPart = null });

                // One row is returned directly; several rows are accepted only if they all have
                // the same factor.
                if (lstConversionUOM.Count == 1)
                {
                    return lstConversionUOM[0];
                }
                else if (lstConversionUOM.Count > 0)
                {
                    // For example, two rows with factors 2.5 and 2.5 return the first row, while
                    // 2.5 and 3 throw the part-by-supplier ambiguity error without trying the
                    // later tiers.
                    if (FactoresIgualesConversion(lstConversionUOM) == true)
                    {
                        return lstConversionUOM[0];
                    }
                    else
                    {
                        throw new SupplyTrackValidationException(GeneraMensajeErrorConversionUOM(IdUnidadOrigen, IdUnidadDestino, IdParte, IdPartesXProveedor, ErrorsConversionUOM.AmbiguityParteXProveedor));
                    }
                }
                    
            }

            // Si no se encontro una conversion por IdParteProveedor, busca por IdParte (Parte)
            if (IdParte != null)
            {
                // The part tier passes -1 as the part-by-supplier id and applies the same one-row,
                // same-factor and ambiguity rules.
                lstConversionUOM = SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = IdUnidadOrigen, IdTargetUnit = IdUnidadDestino, IdPart = IdParte, IdParteProveedor = -1 });

                if (lstConversionUOM.Count == 1)
                {
                    return lstConversionUOM[0];
                }
                else if (lstConversionUOM.Count > 0)
                {
                    if (FactoresIgualesConversion(lstConversionUOM) == true)
                    {
                        return lstConversionUOM[0];
                    }
                    else
                    {
                        throw new SupplyTrackValidationException(GeneraMensajeErrorConversionUOM(IdUnidadOrigen, IdUnidadDestino, IdParte, IdPartesXProveedor, ErrorsConversionUOM.AmbiguityParte));
                    }

                }
            }

            // Si no se encontro una conversion por IdParteXProveedor ni por IdParte, busca por conversion sin parte (UOM, en el ejemplo) 
            lstConversionUOM = SelectConversionesUnidadesMedidaFull(new ConversionesUnidadesMedidaFinder() { IdSourceUnit = IdUnidadOrigen, IdTargetUnit = IdUnidadDestino, IdParteProveedor = -1, IdPart = null});
        
            // The general tier is the last resort: no rows throw the does-not-exist error, and
            // rows with mixed factors throw the general ambiguity error.
            if (lstConversionUOM.Count == 1)
            {
                return lstConversionUOM[0];
            }
            else if(lstConversionUOM.Count > 0)
            {
                if (FactoresIgualesConversion(lstConversionUOM) == true)
                {
                    return lstConversionUOM[0];
                }
                else
                {
                    throw new SupplyTrackValidationException(GeneraMensajeErrorConversionUOM(IdUnidadOrigen, IdUnidadDestino, IdParte, IdPartesXProveedor, ErrorsConversionUOM.AmbiguityUOMGeneral));
                }

            }
            else
            {
                // No se encontro conversion, entonces manda un error
                throw new SupplyTrackValidationException(GeneraMensajeErrorConversionUOM(IdUnidadOrigen, IdUnidadDestino, IdParte, IdPartesXProveedor, ErrorsConversionUOM.DoesNotExistConversion));
            }
        }
        /// <summary>
        /// Obtiene si el factor de todas las conversiones de la lista pasada son iguales
        /// </summary>
        /// <param name="lstConversionesUOM">Lista de conversiones a comparar</param>
        /// <returns>Verdadero si todos los factores son iguales</returns>
        public bool FactoresIgualesConversion(IList<ConversionesUnidadesMedida> lstConversionesUOM)
        {
            // Compares every factor with the first one and stops at the first difference; callers
            // in this class pass only lists with two or more rows.
            bool lbIguales = true;
            decimal decFactorValidar;

            // Indexing [0] requires a non-empty list, and .Value throws on a row whose factor is
            // null.
            decFactorValidar = lstConversionesUOM[0].Factor.Value;

            foreach (ConversionesUnidadesMedida objConversionUOM in lstConversionesUOM)
            {
                // The loop starts with the first row, which always equals itself, so only the
                // other rows can change the result.
                if (decFactorValidar != objConversionUOM.Factor.Value)
                {
                    lbIguales = false;
                    break;
                }
            }

            return lbIguales;
        }

        /// <summary>
        /// Genera el mensaje de error a mostrar cuando hay ambiguedad en las conversiones
        /// </summary>
        /// <param name="IdUnidadOrigen">Id de la unidad de origen</param>
        /// <param name="IdUnidadDestino">Id de la unidad de destino</param>
        /// <param name="IdParte">Id de la parte</param>
        /// <param name="IdPartesXProveedor">Id del IdPartesXProveedor</param>
        /// <param name="eErrorsConversionUOM">el tipo de error a mostrar</param>
        /// <returns>Mensaje de error</returns>
        public string GeneraMensajeErrorConversionUOM(int IdUnidadOrigen, int IdUnidadDestino, int? IdParte, int? IdPartesXProveedor, ErrorsConversionUOM eErrorsConversionUOM)
        {
            // Builds the localized validation text by choosing a template for the error kind and
            // filling in unit names, part number and supplier number.
            CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);
            ParteBLL parteBLL = new ParteBLL(this.li);
            PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(this.li);

            IList<Parte> lstPartesAux = new List<Parte>();

            Catalogo UnidadOrigen = null;
            Catalogo UnidadDestino = null;
            Parte Parte = null;
            PartsXSupplier PartsXSupplier = null;

            string strMensaje = string.Empty;
            string strUnidadOrigen = string.Empty;
            string strUnidadDestino = string.Empty;
            string strPart = string.Empty;
            string strSupplier = string.Empty;
            string strVariableReplazar = string.Empty;

            // Unit names are read from the catalog by id; an id not found leaves the placeholder
            // replaced with an empty string.
            UnidadOrigen = catalogoBLL.Select(IdUnidadOrigen);
            UnidadDestino = catalogoBLL.Select(IdUnidadDestino);

            if (UnidadOrigen != null)
            {
                strUnidadOrigen = UnidadOrigen.Name;
            }

            if (UnidadDestino != null)
            {
                strUnidadDestino = UnidadDestino.Name;
            }

            // DoesNotExistConversion and the three ambiguity kinds each map to a resource
            // template; any other value leaves the message empty.
            switch (eErrorsConversionUOM)
            {
                case ErrorsConversionUOM.AmbiguityParteXProveedor:
                    strMensaje = Resources.SupplyTrack.AmbiguousUOMConversionForPartNumberAndSupplier;
                    break;
                case ErrorsConversionUOM.AmbiguityParte:
                    strMensaje = Resources.SupplyTrack.AmbiguousUOMConversionForPartNumber;
                    break;
                case ErrorsConversionUOM.AmbiguityUOMGeneral:
                    strMensaje = Resources.SupplyTrack.AmbiguousUOMConversion;
                    break;
                case ErrorsConversionUOM.DoesNotExistConversion:
                    strMensaje = Resources.SupplyTrack.ConversionUOMDoesNotExist;
                    break;
            }

            // The part number comes from the first part returned by SelectPartById; no match
            // leaves it empty.
            if (IdParte != null)
            {
                lstPartesAux = parteBLL.SelectPartById(new Parte() { IdParte = (int)IdParte });

                if (lstPartesAux.Count > 0)
                {
                    Parte = lstPartesAux[0];
                }

                if (Parte != null)
                {
                    strPart = Parte.NumeroParteCompania;
                }

            }

            // When a part-by-supplier id is given, its part number replaces the one found through
            // IdParte, and it also supplies the supplier number.
            if (IdPartesXProveedor != null)
            {
                PartsXSupplier = partsXSupplierBLL.Select((int)IdPartesXProveedor);

                if (PartsXSupplier != null)
                {
                    strPart = PartsXSupplier.CompanyPartNumber;
                    strSupplier = PartsXSupplier.SupplierNumber;
                }
            }

            // Placeholders missing from a template are left as they are by String.Replace, so
            // every template may use any subset of the four.
            strVariableReplazar = "{UOMOrigen}";
            strMensaje = strMensaje.Replace(strVariableReplazar, strUnidadOrigen);

            strVariableReplazar = "{UOMDestino}";
            strMensaje = strMensaje.Replace(strVariableReplazar, strUnidadDestino);

            strVariableReplazar = "{PartNumber}";
            strMensaje = strMensaje.Replace(strVariableReplazar, strPart);

            strVariableReplazar = "{SupplierNumber}";
            strMensaje = strMensaje.Replace(strVariableReplazar, strSupplier);

            return strMensaje;
        }

        /// <summary>
        /// Selects the conversiones unidades medida full.
        /// </summary>
        /// <param name="Param">The param.</param>
        public IList<ConversionesUnidadesMedida> SelectConversionesUnidadesMedidaFull(ConversionesUnidadesMedidaFinder Param)
        {
            try
            {
                ConversionesUnidadesMedidaDAL ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
                return ConversionesUnidadesMedidaDAL.SelectConversionesUnidadesMedidaFull(Param);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene el factor de conversion entre dos unidades de medida.
        /// </summary>
        /// <param name="IdCompany">Compañia</param>
        /// <param name="IdSourceUnit">Unidad de origen</param>
        /// <param name="IdTargetUnit">Unidad de destino</param>
        /// <param name="IdMaterial">Material</param>
        /// <param name="IdParteProveedor">Relación parte proveedor</param>
        /// <returns>Factor de conversión</returns>
        public double? GetConversionFactor_Main(int IdCompany, int IdSourceUnit, int IdTargetUnit, int IdMaterial, int IdParteProveedor)
        {
            // Tries four lookups in order: source to target with the material, source to target
            // without it, then target to source with and without the material; a reverse factor is
            // inverted.
            double? Factor = null;
            // Búsqueda directa: cantidad --> parte
            Factor = SelectMaterialConversionFactor(IdCompany, IdSourceUnit, IdTargetUnit, IdMaterial, IdParteProveedor);
            // Null means no row was found, or the first row had no factor, and moves on to the
            // next fallback.
            if (Factor == null)
            {
                // Conversión para las órdenes de compra y recibos que no la llevan la conversión.

                Factor = SelectMaterialConversionFactor(IdCompany, IdSourceUnit, IdTargetUnit, null, IdParteProveedor);
                if (Factor == null)
                {
                    // Búsqueda inversa: ubicación --> parte
                    Factor = SelectMaterialConversionFactor(IdCompany, IdTargetUnit, IdSourceUnit, IdMaterial, IdParteProveedor);
                    // The reverse search repeats the with-material and without-material order with
                    // the units swapped.
                    if (Factor == null)
                        // Conversión para las órdenes de compra y recibos que no la llevan la conversión.
                        Factor = SelectMaterialConversionFactor(IdCompany, IdTargetUnit, IdSourceUnit, null, IdParteProveedor);
                    // For example, asking box to piece when only piece to box is stored as 0.25
                    // gives 1 / 0.25 = 4; a zero or negative factor is returned without inverting.
                    if (Factor != null && (double)Factor > 0)
                        Factor = 1 / Factor; // Es necesario invertir el factor.
                }

            }
            return Factor;
        }


        /// <summary>
        /// Selecciona los factores de conversión entre dos unidades de medida.
        /// </summary>
        /// <param name="IdCompany">Compañia</param>
        /// <param name="IdSourceUnit">Unidad de origen</param>
        /// <param name="IdTargetUnit">Unidad de destino</param>
        /// <param name="IdPart">Material</param>
        /// <param name="IdParteProveedor">Relación parte proveedor</param>
        /// <returns>Factores de conversión</returns>
        public double? SelectMaterialConversionFactor(int IdCompany, int IdSourceUnit, int IdTargetUnit, int? IdPart, int IdParteProveedor)
        {
            // Builds the finder with company, units and part-by-supplier id; the material filter
            // is chosen below.
            ConversionesUnidadesMedidaBLL _ConversionesUnidadesMedidaBLL = new ConversionesUnidadesMedidaBLL(li);
            ConversionesUnidadesMedidaFinder finder = new ConversionesUnidadesMedidaFinder();
            finder.IdCompania = IdCompany;
            finder.IdSourceUnit = IdSourceUnit;
            finder.IdTargetUnit = IdTargetUnit;
            finder.IdParteProveedor = IdParteProveedor;
            double? ResultObject = null;

            // Si las unidades son iguales
            if (IdSourceUnit == IdTargetUnit)
            {
                // Equal units give 1 without a query, so GetConversionFactor_Main returns 1 on its
                // first lookup for such a pair.
                return 1;
            }


            IList<ConversionesUnidadesMedida> ConversionesUnidadesMedidaList;
            // With a material, the search goes through SelectCompanyConversionsChanged; without
            // one it uses SelectConversionesUnidadesMedidaFull with a null part.
            if (IdPart != null)
            {
                finder.IdPart = IdPart;
                ConversionesUnidadesMedidaList = _ConversionesUnidadesMedidaBLL.SelectCompanyConversionsChanged(finder);
                if (ConversionesUnidadesMedidaList.Count >= 1)
                {
                    // Existe conversión directa con IdPart, se extrae el factor
                    if (ConversionesUnidadesMedidaList[0].Factor != null)
                        ResultObject = (double)ConversionesUnidadesMedidaList[0].Factor;
                    // Only the first row is read; if its factor is null the result is null even
                    // though rows exist, which GetConversionFactor_Main treats as not found.
                    return ResultObject;
                }

            }
            else
            {
                finder.IdPart = null;
                // 30062014 Modificación para recuperar el factor de conversion de 
                // datos generales, si no se encuento en la tabla de cimb_converciones_unidades_medida
                ConversionesUnidadesMedidaList = _ConversionesUnidadesMedidaBLL.SelectConversionesUnidadesMedidaFull(finder);
                // The same first-row rule applies to the lookup without a material.
                if (ConversionesUnidadesMedidaList.Count >= 1)
                {
                    // Existe conversión directa sin IdPart, se extrae el factor
                    if (ConversionesUnidadesMedidaList[0].Factor != null)
                        ResultObject = (double)ConversionesUnidadesMedidaList[0].Factor;
                    return ResultObject;
                }

            }

            // Reached only when the chosen query returns no rows.
            return null;

        }

        // 04/07/2014 Manejador de datos
        /// <summary>
        /// Seleccion de manejador de datos
        /// </summary>
        /// <param name="objDML">Registro del manejador de datos</param>
        public DataMassLoading_UOMConversions SelectDataMassLoadingUOMCoversions(DataMassLoading_UOMConversions objDML)
        {
            // Mass-loading staging rows go straight to the DAL, with no shared mapper or
            // transaction here.
            ConversionesUnidadesMedidaDAL dalConversiones = new ConversionesUnidadesMedidaDAL();
            return dalConversiones.SelectDataMassLoadingUOMCoversions(objDML);
        }

        /// <summary>
        /// Actualiza el manejador de datos
        /// </summary>
        /// <param name="objDML">Registro del manejador de datos</param>
        public void UpdateDataMassLoadingUOMCoversions(DataMassLoading_UOMConversions objDML)
        {
            // Writes the staging row through the DAL with no transaction started in this layer.
            ConversionesUnidadesMedidaDAL dalConversiones = new ConversionesUnidadesMedidaDAL();
            dalConversiones.UpdateDataMassLoadingUOMCoversions(objDML);
        }

        /// <summary>
        /// Seleciona los registros de Unidades de Medida con un IdLogProcessingFile Especifico
        /// </summary>
        /// <param name="objDML">Registro del manejador de datos</param>
        public IList<DataMassLoading_UOMConversions> SelectDataMassLoadingUOMConversionsByIdProcessingFile(DataMassLoading_UOMConversions objDML)
        {
            // Returns the staging rows that share the IdLogProcessingFile set on objDML.
            ConversionesUnidadesMedidaDAL dalConversiones = new ConversionesUnidadesMedidaDAL();
            return dalConversiones.SelectDataMassLoadingUOMConversionsByIdProcessingFile(objDML);
        }

        /// <summary>
        /// Elimina del Manejador de datos de Unidades de Medida
        /// </summary>
        /// <param name="IdDataMassLoadingUOMConversions">Id del registro a eliminar</param>
        public void DeleteDataMassLoading_UOMConversions(int IdDataMassLoadingUOMConversions)
        {
            // Deletes one staging row by its id through the DAL, with no transaction started in
            // this layer.
            ConversionesUnidadesMedidaDAL dalConversiones = new ConversionesUnidadesMedidaDAL();
            dalConversiones.DeleteDataMassLoading_UOMConversions(IdDataMassLoadingUOMConversions);
        }
        #endregion

        /// <summary>
        /// Selects the unidad medida by supplier.
        /// </summary>
        /// <param name="Param">The param.</param>
        public IList<ConversionesUnidadesMedida> SelectUnidadMedidaBySupplier(ConversionesUnidadesMedida Param)
        {
            // Delegates to the DAL without a shared mapper, so it runs outside any transaction
            // begun by this BLL.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.SelectUnidadMedidaBySupplier(Param);
        }

        /// <summary>
        /// Updates the conversiones unidades medida.
        /// </summary>
        /// <param name="param">The param.</param>
        public void UpdateConversionesUnidadesMedida(ConversionesUnidadesMedida param)
        {
            // Unlike InsertUpdateMeasurementUnitConversion, this update runs without a shared
            // mapper or transaction in this layer.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            _ConversionesUnidadesMedidaDAL.UpdateConversionesUnidadesMedida(param);
        }

        /// <summary>
        /// Inserts the conversiones unidades medida.
        /// </summary>
        /// <param name="param">The param.</param>
        public int InsertConversionesUnidadesMedida(ConversionesUnidadesMedida param)
        {
            // Returns the id the DAL reports for the inserted row, with no check for an existing
            // row with the same keys.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.InsertConversionesUnidadesMedida(param);
        }


        /// <summary>
        /// Selects the custom broker conversion.
        /// </summary>
        /// <param name="finder">The finder.</param>
        public IList<ConversionesUnidadesMedida> SelectCustomBrokerConversion(ConversionesUnidadesMedidaFinder finder)
        {
            // Passes the finder straight to the DAL with no rollback or exception wrapping, unlike
            // SelectCustomsBrokerConversions above.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.SelectCustomBrokerConversion(finder);
        }

        /// <summary>
        /// Selects the object custom broker conversion.
        /// </summary>
        /// <param name="IdConversion">The id conversion.</param>
        public ConversionesUnidadesMedida SelectObjectCustomBrokerConversion(int IdConversion)
        {
            // Looks up one customs-broker conversion by id through a fresh DAL.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.SelectObjectCustomBrokerConversion(IdConversion);
        }

        /// <summary>
        /// Updates the custom broker conversion.
        /// </summary>
        /// <param name="objParam">The obj param.</param>
        public void UpdateCustomBrokerConversion(ConversionesUnidadesMedida objParam)
        {
            // The update goes straight to the DAL with no transaction started here.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            _ConversionesUnidadesMedidaDAL.UpdateCustomBrokerConversion(objParam);
        }

        /// <summary>
        /// Inserts the custom broker conversion.
        /// </summary>
        /// <param name="objParam">The obj param.</param>
        public int InsertCustomBrokerConversion(ConversionesUnidadesMedida objParam)
        {
            // Returns the id the DAL reports for the new customs-broker conversion.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.InsertCustomBrokerConversion(objParam);
        }

        /// <summary>
        /// Exists the other conversion.
        /// </summary>
        /// <param name="objParam">The obj param.</param>
        public Boolean ExistsOtherConversion(ConversionesUnidadesMedida objParam)
        {
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            // True when the DAL returns at least one row for the given object, and false for an
            // empty list.
            if (_ConversionesUnidadesMedidaDAL.ExistsOtherConversion(objParam).Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Selects the pedimento conversion.
        /// </summary>
        /// <param name="finder">The finder.</param>
        public decimal ConversionUMCToPedimentoDetail(ConversionesUnidadesMedidaFinder finder)
        {
            // Returns the DAL's decimal result as it is, with no mapper, transaction or exception
            // wrapping.
            ConversionesUnidadesMedidaDAL _ConversionesUnidadesMedidaDAL = new ConversionesUnidadesMedidaDAL();
            return _ConversionesUnidadesMedidaDAL.ConversionUMCToPedimentoDetail(finder);
        }
    }
}
