/*
 * Business-layer front for catalog entries (Catalogo) and related lookups such as measurement
 * units, countries, states, cities, customs offices and transport types. Nearly every method
 * creates a fresh CatalogoDAL per call and returns its result unchanged, so the query logic lives
 * in the data layer. The methods that do more here add a duplicate check on insert, a
 * transactional insert with rollback, filling the culture from the login, trimmed lookups of unit
 * codes in a fixed domain, an empty-name guard, a process-wide lock and in-memory ordering. Only
 * Select(MeasurementUnit), InsertCatalogo and SelectMissingDestinationsBL give the inherited
 * mapper to their data object. The rest leave Map unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using SupplyTrack.Resources;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Specializes the generic business layer for Catalogo entities keyed by int and searched with
    /// CatalogoFinder. The inherited li supplies culture and login name, and the inherited mapper
    /// carries the transaction that InsertCatalogo opens.
    /// </summary>
    public class CatalogoBLL : GenericBLL<Catalogo, CatalogoDAL, int, CatalogoFinder>
    {

        /// <summary>
        /// Hands the login info to the base class. The methods below read it back through li for
        /// culture, login name and error logging.
        /// </summary>
        public CatalogoBLL(LoginInfo info)
            : base(info)
        { }


        #region Implementation GenericBLL
        /// <summary>
        /// Generic insert entry point. It always asks for the duplicate check, so an entry that
        /// matches an existing one throws instead of being written.
        /// </summary>
        public override int Insert(Objects.Catalogo gen)
        {
            return InsertWithoutValidation(gen, true);
        }
        /// <summary>
        /// Inserts gen through a new CatalogoDAL and returns the int from the DAL's Insert. When
        /// validateExists is true, it first searches with a finder built from gen and aborts with a
        /// plain Exception on any match. When validateExists is false, the &amp;&amp;
        /// short-circuits, so Select never runs and no search is made.
        /// </summary>
        public int InsertWithoutValidation(Objects.Catalogo gen, bool validateExists)
        {
            try
            {
                // This data object is not given the inherited mapper, unlike the one in
                // InsertCatalogo.
                CatalogoDAL catalogoDAL = new CatalogoDAL();         
                // Only these five values from gen feed the duplicate search: Nombre, Name,
                // Descripcion, Description and IdDominio. No other field of gen takes part.
                CatalogoFinder finder = new CatalogoFinder() 
                { Nombre = gen.Nombre, Name = gen.Name, Descripcion = gen.Descripcion, Description = gen.Description, IdDominio = gen.IdDominio };

                // Any non-empty result blocks the insert. For example, one matching row gives
                // Count 1, which is greater than 0, so the throw runs.
                if (validateExists&&
                        Select(finder).Count > 0
                    )
                    throw new Exception("Already exists object catalogue, can't be inserted again.");

                return
                    catalogoDAL.Insert(gen);

            }
            catch (InvalidOperationException e)
            {
                // Only InvalidOperationException is logged and wrapped here. The duplicate error
                // above is a plain Exception, so it leaves the method unchanged, as does every
                // other exception type.
                ErrorLogBLL.InsertErrorLog(e, li);
                // The new exception's inner exception is e.InnerException, not e itself. If e has
                // no inner exception, the wrapper carries none.
                throw new Exception("No element inserted in GT_Catalogos", e.InnerException);
            }



        }

        #endregion



        /// <summary>
        /// Select overload for measurement units. It builds a MeasurementUnitDAL that shares the
        /// inherited mapper, uses the MeasurementUnit argument itself as the search object and
        /// returns the DAL's list as is.
        /// </summary>
        public IList<MeasurementUnit> Select(MeasurementUnit finder)
        {
            IList<MeasurementUnit> list = new MeasurementUnitDAL() { Map = mapper }.Select(finder);
            return list;

        }
        /// <summary>
        /// Thin pass-through, like most methods below. It keeps no state between calls and returns
        /// the DAL result without filtering or null checks.
        /// </summary>
        public IList<SupplyTrack.Objects.Catalogo> SelectCat(SupplyTrack.Objects.Catalogo parameter)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCat(parameter);
        }

        /// <summary>
        /// Same pass-through shape, with a different DAL query chosen by method name. The parameter
        /// object is forwarded without changes.
        /// </summary>
        public IList<SupplyTrack.Objects.Catalogo> SelectCatalogoPatente(SupplyTrack.Objects.Catalogo parameter)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoPatente(parameter);
        }
        /// <summary>
        /// The ordering, if any, comes from the DAL query. This layer does not sort the result.
        /// </summary>
        public IList<SupplyTrack.Objects.Catalogo> SelectCatOrdered(SupplyTrack.Objects.Catalogo parameter)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatOrdered(parameter);
        }
        //Consulta de las Unidades de medida
        public IList<SupplyTrack.Objects.Catalogo> SelectCatUnitTime(SupplyTrack.Objects.Catalogo parameter)
        {
            // Delegates to the DAL method of the same name. The Catalogo parameter is not
            // inspected here.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatUnitTime(parameter);
        }
        /// <summary>
        /// Looks up a single Catalogo by a code string. Whatever the DAL returns when nothing
        /// matches reaches the caller unchanged.
        /// </summary>
        public Catalogo SelectCatalogoBanco(string pCodigo)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoBanco(pCodigo);
        }
        
        //********************************************************
        //AUTOMATIZACION DE SELECCION DE IMPUESTOS
        //********************************************************
        public IList<SupplyTrack.Objects.Catalogo> SelectCatalogoAll(SupplyTrack.Objects.Catalogo parameter)
        {
            // Returns the full list from SelectCatalogoAll for the given parameter, with no
            // filtering at this layer.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoAll(parameter);
        }

        //***************************
        //INSERT INTO CATALOGO
        //***************************
        public void InsertCatalogo(SupplyTrack.Objects.Catalogo Catalogo)
        {
            try
            {
                mapper.BeginTransaction();

                new CatalogoDAL() { Map = mapper }.Insert(Catalogo);

                mapper.CommitTransaction();

            }
            catch (SupplyTrackException ex)
            {
                // Rollback runs only when the mapper reports a started session. The
                // SupplyTrackException is then rethrown to the caller without wrapping.
                if(mapper.IsSessionStarted)
                mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is rolled back under the same guard and wrapped in
                // SupplyTrackUnhandledException. The wrapper gets the connection, the login name
                // from li and the request URL.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Reading HttpContext.Current.Request assumes a current ASP.NET request. The
                // wrapper takes that request's absolute URI.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public IList<SupplyTrack.Objects.Catalogo> SelectTipoTransporte()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectTipoTransporte();
        }

        /// <summary>
        /// Unlike SelectTipoTransporte, this variant is tied to the user. It sets only Culture,
        /// taken from the login, on a new Catalogo and passes that to the DAL.
        /// </summary>
        public IList<SupplyTrack.Objects.Catalogo> SelectTransportType()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            Catalogo finder = new Catalogo();
            finder.Culture = this.li.Culture;
            return catalogoDAL.SelectTransportType(finder);
        }

        public IList<SupplyTrack.Objects.Catalogo> SelectEquipo()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectEquipo();
        }
        /// <summary>
        /// Returns an int from the DAL for the given equipment object, not a list.
        /// </summary>
        public int SelectEquipment(SupplyTrack.Objects.Catalogo objEquipment)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectEquipment(objEquipment);
        }
        /// <summary>
        /// Packs the two ids into a CatalogoFinder and queries through a DAL given the inherited
        /// mapper. It is the only plain lookup here that does so.
        /// </summary>
        public IList<SupplyTrack.Objects.Catalogo> SelectMissingDestinationsBL(int idDocumentoTransporte, int idRutaLogistica)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            CatalogoFinder finder = new CatalogoFinder();
            catalogoDAL.Map = this.mapper;
            finder.IdDocumentoTransporte = idDocumentoTransporte;
            finder.IdRutaLogistica = idRutaLogistica;
            IList<SupplyTrack.Objects.Catalogo> lista = catalogoDAL.SelectMissingDestinationsBL(finder);

            return lista;
        }
        public IList<SupplyTrack.Objects.Catalogo> SelectCityStateCountry(CatalogoFinder param)
        {
            // The CatalogoFinder from the caller goes straight to the DAL.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCityStateCountry(param);
        }

        //*****************************************************
        //Actualizacion de la seleccion de las unidades de medida
        //******************************************************
        public SupplyTrack.Objects.Catalogo SelectCatalogTypeMeasureUnit(SupplyTrack.Objects.Catalogo param)
        {
            // Returns a single Catalogo for the given parameter rather than a list.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogTypeMeasureUnit(param);
        }
        public SupplyTrack.Objects.Catalogo selectObjectUM()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Takes no input. It returns one Catalogo straight from the DAL.
            return catalogoDAL.selectObjectUM();
        }
        public int selectUM(Catalogo objMeasurementUnit)
        {

            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns an int for the unit, while selectUM1 below returns a list for the same kind
            // of argument. Both pass the argument through unchanged.
            return catalogoDAL.selectUM(objMeasurementUnit);
        }
        public IList<SupplyTrack.Objects.Catalogo> selectUM1(Catalogo objMeasurementUnit)
        {

            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.selectUM1(objMeasurementUnit);
        }

        //*********************************************
        // SELECCIONAR CATALOGOS POR UNIDAD DE TIEMPO
        //*********************************************
        public IList<SupplyTrack.Objects.Catalogo> SelectUnitForTransitType(SupplyTrack.Objects.Catalogo parameter)
        {
            // Pass-through returning the list that SelectUnitForTransitType yields for the
            // parameter.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectUnitForTransitType(parameter);
        }

        //*******************************
        // Seleccionar por RadioButtons
        //*******************************
        public IList<Catalogo> SelectValueRadioButtons(string cultura, string SelectString)
        {
            // Copies cultura into a new Catalogo and passes SelectString to the DAL untouched. Any
            // use of that string happens in the data layer.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            Objects.Catalogo parameter = new Catalogo();
            parameter.Culture = cultura;
            return catalogoDAL.SelectValueRadioButtons(parameter, SelectString);
        }

        //***************************
        //Seleccionar UsageType
        //****************************
        public IList<Objects.Catalogo> SelectUsageTypeinQuotation(Objects.Catalogo parameter)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // The BLL and DAL names differ here (SelectUsageTypeQuote). Keep that in mind when
            // tracing callers.
            return catalogoDAL.SelectUsageTypeQuote(parameter);
        }

        //***************************
        //Seleccionar Unit Mesurement
        //****************************
        public IList<Objects.Catalogo> SelectMeasurementUnitinQuote(Objects.Catalogo parameter)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // The DAL method name (SelectUnitMesuramentQuotes) differs from this one. The
            // parameter is forwarded unchanged.
            return catalogoDAL.SelectUnitMesuramentQuotes(parameter);
        }

        //******************************************
        //selectCatalogValue
        //******************************************
        public Objects.Catalogo selectCatalogoCountry(SupplyTrack.Objects.Catalogo objCountry)
        {
            // The country, state, city, giro and location-type lookups that follow each return a
            // single Catalogo for the object passed in. None validates its argument.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoCountry(objCountry);
        }
        public Objects.Catalogo selectCatalogoState(SupplyTrack.Objects.Catalogo objState)
        {

            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoState(objState);
        }
        public Objects.Catalogo selectCatalogoCity(Catalogo objCity)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoCity(objCity);
        }
        public Objects.Catalogo selectCatalogoGiro(Catalogo objGiro)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoGiro(objGiro);

        }
        public Objects.Catalogo selectCatalogoTypeUbicaciones(Catalogo objUbicaciones)
        {

            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoTypeUbicaciones(objUbicaciones);

        }
        public Objects.Catalogo SelectProject(Catalogo project)
        {

            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Delegates to SelectProjecto, a DAL name that differs from this method's.
            return catalogoDAL.SelectProjecto(project);
        }
        public int SelectUMinsertUpdate(Objects.Catalogo obj)
        {
            // Holds Tools.Locks.DMLLock for the whole DAL call. Within one process, this call
            // never overlaps other code that locks the same object. Because lock expands to
            // try/finally, the lock is released even if the DAL throws.
            lock (Tools.Locks.DMLLock)
            {
                CatalogoDAL catalogoDAL = new CatalogoDAL();
                return catalogoDAL.selectUMinsertUpdate(obj);
            }
        }
        public Objects.Catalogo SelectCatalogoByNameAndDominio(Objects.Catalogo obj)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns one Catalogo matched by the DAL on the object's name and domain fields.
            // SelectCatalogoByNameAndDominioByLike below is the variant that uses the ...ByLike
            // DAL query.
            return catalogoDAL.SelectCatalogoByNameAndDominio(obj);
        }

        public int selectTypePackage(Catalogo obj)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns the int that the DAL yields for the package-type object.
            return catalogoDAL.selectTypePackage(obj);
        }

        public int SelectTransportType(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Overload of SelectTransportType. With a Catalogo argument, it returns an int from
            // SelectTransportTypeObject instead of the culture-filtered list.
            return catalogoDAL.SelectTransportTypeObject(param);
        }

        public int SelectRouteType(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Route, charge, city-by-LOCODE and operation-type lookups below all return an int
            // computed in the DAL from the given Catalogo.
            return catalogoDAL.SelectRouteType(param);
        }
        public int SelectChargeType(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectChargeType(param);
        }
        public int SelectCityByLOCODE(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCityByLOCODE(param);
        }
        public Catalogo SelectStateBylocode(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Unlike SelectCityByLOCODE, which returns an int, this returns the whole Catalogo for
            // the state.
            return catalogoDAL.SelectStateBylocode(param);
        }
        public int SelectOperationType(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectOperationType(param);
        }
        public Catalogo SelectCountryByName(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Country, state and city lookups by name or string value return one Catalogo each, as
            // produced by the DAL.
            return catalogoDAL.SelectCountryByName(param);
        }
        public Catalogo SelectStateByCntryStrV(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectStateByCntryStrV(param);
        }
        public Catalogo SelectCityByStateStrV(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCityByStateStrV(param);
        }
        public IList<Catalogo> SelectAnnexByImportExportFormCode(int IdCode)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Takes a bare int code and returns a list, with no parameter object built here.
            return catalogoDAL.SelectAnnexByImportExportFormCode(IdCode);
        }

        public int InsertGenericCatalogo(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Inserts through the DAL with no duplicate check, no transaction and no error
            // handling, unlike Insert and InsertCatalogo.
            return catalogoDAL.InsertGenericCatalogo(param);
        }

        public Catalogo SelectCountryByIsoCode(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns the country matched by the DAL on the object's ISO code field.
            return catalogoDAL.SelectCountryByIsoCode(param);
        }

        /// <summary>
        /// Same culture pattern as the parameterless SelectTransportType. The caller passes
        /// nothing, and the login's Culture is the only field set here.
        /// </summary>
        public IList<SupplyTrack.Objects.Catalogo> SelectTypeEntity()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            Catalogo param=new Catalogo();
            param.Culture = this.li.Culture;
            return catalogoDAL.SelectTypeEntity(param);
        }
        public Catalogo selectObjCatalogo(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns a single Catalogo from SelectObjCatalogo for the parameter.
            return catalogoDAL.SelectObjCatalogo(param);

        }

        public Catalogo selectDefaultISOCity(string configValue)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Passes the configuration value string straight to the DAL and returns one Catalogo.
            return catalogoDAL.selectDefaultISOCity(configValue);
        }
        public Objects.Catalogo SelectCatalogoByNameAndDominioByLike(Objects.Catalogo obj)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoByNameAndDominioByLike(obj);
        }
        /// <summary>
        /// Sorts in memory with LINQ OrderBy, which is stable and uses the default string comparer,
        /// and returns a new List. For example, "Nombre" sorts by Nombre. Matching is exact and
        /// case-sensitive, so "name", null or any other value falls to default and returns the same
        /// list object unsorted.
        /// </summary>
        public IList<Catalogo> OrderListCatalogo(IList<Catalogo> list, string OrdeBy)
        {
            switch (OrdeBy)
            {
                case "Name": return list.OrderBy(x => x.Name).ToList(); 
                case "Nombre": return list.OrderBy(x => x.Nombre).ToList(); 
                default:return list;
            }
        }
        public IList<Catalogo> SelectNameConcatStringVar1Aduanas(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns the list that the DAL builds for this query. No ordering or filtering
            // happens here.
            return catalogoDAL.SelectNameConcatStringVar1Aduanas(param);
        }
        public IList<Objects.Catalogo> SelectCodigos(Objects.Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Shared by ExisteCodigoUOM and IsUMOOfficialAnnex22, which only look at the count of
            // what it returns.
            return catalogoDAL.SelectCodigos(param);
        }
        public IList<Objects.Catalogo> SelectCurrencyByCodigo(Objects.Catalogo obj)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCurrencyByCodigo(obj);
        }
        /// <summary>
        /// Maps an ISO code string to an int id entirely in the DAL.
        /// </summary>
        public int SelectIdCurrencyByISO(string strCodigo)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectIdCurrencyByISO(strCodigo);
        }
        //************************************************
        //VALIDACION EXISTENCIA DE CODIGO EN UNIT MEASURE
        //************************************************
        public bool ExisteCodigoUOM(String strCodigo) 
        {
            IList<Objects.Catalogo> lista = SelectCodigos(new Objects.Catalogo() {Codigo = strCodigo.Trim(),IdDominio = 15});
            if (lista.Count > 0)
                return true;
            return false;

        }
        /// <summary>
        /// Same search as ExisteCodigoUOM, but it also sets OfficialAnnex22 to true on the object
        /// passed to SelectCodigos. Null input fails at Trim the same way.
        /// </summary>
        public bool IsUMOOfficialAnnex22(String strCodigo)
        {
            IList<Objects.Catalogo> lista = SelectCodigos(new Objects.Catalogo(){Codigo = strCodigo.Trim(), IdDominio = 15,OfficialAnnex22=true});
            if (lista.Count > 0)
                return true;
            return false;
        }
        public MeasureUnitSchema SelectMeasureUnitSchema(int idMeasureUnit)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns a MeasureUnitSchema, not a Catalogo, for the unit id.
            return catalogoDAL.SelectMeasureUnitSchema(idMeasureUnit);
        }

    

        //*************************
        //Selecciona aduana
        //*************************
        public IList<Objects.Catalogo> SelectAduanaByIdPatente(int parameter)
        {
            // Takes an int and returns a list of Catalogo entries from the DAL.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectAduanaByIdPatente(parameter);
        }
        public Objects.Catalogo SelectPaisTransportista(int parameter)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns a single Catalogo for the int passed.
            return catalogoDAL.SelectPaisTransportista(parameter);
        }

        /// <summary>
        /// These three take no arguments and return ObjectWS lists rather than Catalogo.
        /// </summary>
        public IList<Objects.ObjectWS> SelectCatalogoDestino()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoDestino();
        }
        public IList<Objects.ObjectWS> SelectCatalogoTransporte()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoTransporte();
        }
        public IList<Objects.ObjectWS> SelectCatalogoAduanaES()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoAduanaES();
        }
        //*************************
        //Selecciona aduana
        //*************************
        public IList<Objects.Catalogo> SelectAduanasByNumeroPatente(String numeroPatente)
        {
            // Same kind of lookup as SelectAduanaByIdPatente, but keyed by a string number instead
            // of an int id.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectAduanasByNumeroPatente(numeroPatente);
        }

        public int BuscaUnidadMedidaCatalogoCodigosUnitMeasure(string unidadMedida)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns an int for the unit string. The string is not trimmed here, unlike in
            // ExisteCodigoUOM.
            return catalogoDAL.BuscaUnidadMedidaCatalogoCodigosUnitMeasure(unidadMedida);
        }
        //*************************
        //Selecciona pais NAFTA
        //*************************
        public IList<SupplyTrack.Objects.Catalogo> SelectPaisesTLCAN()
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Takes no input and returns the list straight from the DAL.
            return catalogoDAL.SelectPaisesTLCAN();
        }
        public SupplyTrack.Objects.Catalogo SelectNaftaCountry(string naftaCountry)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns one Catalogo for the given string.
            return catalogoDAL.SelectNaftaCountry(naftaCountry);
        }

        public int SelectIdUMCodigos(string param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // The string-to-id lookups here return plain int, so the DAL's result decides what a
            // miss looks like.
            return catalogoDAL.SelectIdUMCodigos(param);
        }
        public int SelectIdCatalogoByFormaPago(string param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectIdCatalogoByFormaPago(param);
        }
        //*************************
        //Selecciona pais
        //*************************
        public int SelectCatalogoPais(int param)
        {
            // Both country lookups take an int and return an int computed in the DAL.
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoPais(param);
        }
        public int SelectCatalogoPaisByPartialShipment(int param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoPaisByPartialShipment(param);
        }

        public Catalogo SelectCatalogoAduanaSede(int IdCatalogo)
        {

            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns a single Catalogo for the catalog id.
            return catalogoDAL.SelectCatalogoAduanaSede(IdCatalogo);
        }
        public IList<Objects.Catalogo> GetRegimenbyOperationType(int tipoOperacion)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns a list of Catalogo entries for the operation type.
            return catalogoDAL.GetRegimenbyOperationType(tipoOperacion);
        }

        public string SelectNameFromCatalogo(Catalogo catalogo)
        {
            // Returns a name string. The DAL decides the result when the entry has no name.
            return new CatalogoDAL().SelectNameFromCatalogo(catalogo);
        }

        public int SelectCatalogIdPais(Catalogo catalogo)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogIdPais(catalogo);
        }
        /// <summary>
        /// Guards empty and null names by returning -1 without a query. The != "" test runs first,
        /// which is harmless for null because string != compares values without dereferencing.
        /// Whitespace such as " " is not caught and goes to the DAL.
        /// </summary>
        public int SelectIdCatalogoPorTipoDeContenedor(string nombre)
        {

            if(nombre!="" && nombre!=null)
            {
                CatalogoDAL catalogoDAL = new CatalogoDAL();
                return catalogoDAL.SelectIdCatalogoPorTipoDeContenedor(nombre);
            }
            else
            {
                return -1;
            }

        }

        public int SelectIdCatalogoPorAduana(string nombre)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectIdCatalogoPorAduana(nombre);
        }
        /// <summary>
        /// The nullable return lets the DAL report a result as null, unlike the plain int lookups
        /// nearby. Callers should check HasValue.
        /// </summary>
        public int? SelectIdCatalogoMetodoValoracionByStringVar1(string StringVar1)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectIdCatalogoMetodoValoracionByStringVar1(StringVar1);
        }
        public int SelectIdCatalogoPorDestinoOrigen(string nombre)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectIdCatalogoPorDestinoOrigen(nombre);
        }
        public Catalogo SelectTipoUbicacion(int idTipoUbicacion)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectTipoUbicacion(idTipoUbicacion);
        }
        public Catalogo SelectRegimenByStringVar1(Catalogo obj)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectRegimenByStringVar1(obj);


        }
        /// <summary>
        /// Returns an int for the given name string.
        /// </summary>
        public int SelectDefaultInvoiceType(string nombre)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectDefaultInvoiceType(nombre);
        }
        public int? SelectIdCatalogoUnidadMedidaByNombre(string Nombre)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            // Returns int?, like SelectIdCatalogoMetodoValoracionByStringVar1, so a null result
            // can reach the caller.
            return catalogoDAL.SelectIdCatalogoUnidadMedidaByNombre(Nombre);
        }
        public Catalogo SelectCatalogoPXCatalogoH(Catalogo catalogo)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoPXCatalogoH(catalogo);        }

        public Catalogo SelectCityCatalogoPXCatalogoH(Catalogo catalogo)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCityCatalogoPXCatalogoH(catalogo);
        }

        /// <summary>
        /// Returns one Catalogo from the DAL for the parameter.
        /// </summary>
        public Catalogo SelectAduanaID(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();            
            return catalogoDAL.SelectAduanaID(param);
        }

        public Catalogo SelectCountryInCatalogoPXCatalogoH(Catalogo param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCountryInCatalogoPXCatalogoH(param);
        }


        /// <summary>
        /// Nullable int again, here for a country looked up by the given string.
        /// </summary>
        public int? SelectIdCatalogoPaisByStringVar2(string StringVar2)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectIdCatalogoPaisByStringVar2(StringVar2);
        }

        public Catalogo SelectCatalogoEquipmentByIdCatalogo(int param)
        {
            CatalogoDAL catalogoDAL = new CatalogoDAL();
            return catalogoDAL.SelectCatalogoEquipmentByIdCatalogo(param);
        }


        //Robustecimiento Rastreo
        //Reportes
        public IList<Catalogo> SelectMonths(string culture)
        {
            // Culture arrives as a plain string here, instead of inside a Catalogo as in
            // SelectValueRadioButtons.
            CatalogoDAL catDAL = new CatalogoDAL();
            return catDAL.SelectMonths(culture);
        }

        public string SelectPaisPorStringVar(string StringVar2)
        {            
            // Returns a single string for the given value, not a Catalogo.
            return new CatalogoDAL().SelectPaisPorStringVar(StringVar2);
        }

        public IList<Catalogo> SelectTiposTransporte(string culture)
        {
            CatalogoDAL catDAL = new CatalogoDAL();
            return catDAL.SelectTiposTransporte(culture);
        }

        public string SelectImagenTipoTransporte(int idTipoTransporte)
        {
            // Returns a string for the transport type id.
            return new CatalogoDAL().SelectImagenTipoTransporte(idTipoTransporte);
        }

        /// <summary>
        /// The autocomplete lookups take a culture string and return ObjectWS lists built by the
        /// DAL.
        /// </summary>
        public IList<ObjectWS> SelectCiudadAutocomplete(string culture)
        {
            return new CatalogoDAL().SelectCiudadAutocomplete(culture);
        }

        public IList<ObjectWS> SelectEstadoAutocomplete(string culture)
        {
            return new CatalogoDAL().SelectEstadoAutocomplete(culture);
        }

        public IList<ObjectWS> SelectPaisAutocomplete(string culture)
        {
            return new CatalogoDAL().SelectPaisAutocomplete(culture);
        }

        public IList<SupplyTrack.Objects.Catalogo> SelectCatalogoByCatalogoXCatalogo(int value)
        {
            // Takes an int value and returns a list.
            return new CatalogoDAL().SelectCatalogoByCatalogoXCatalogo(value);
        }

        public SupplyTrack.Objects.Catalogo SelectIncoterm(int value)
        {
            // Returns a single Catalogo for the int value.
            return new CatalogoDAL().SelectIncoterm(value);
        }

        public IList<ObjectWS> SelectEquipmentAutocomplete(string culture)
        {
            return new CatalogoDAL().SelectEquipmentAutocomplete(culture);
        }//end Robustecimiento Rastreo

        /// <summary>
        /// The country, city and state name-to-id lookups have no empty-name guard, unlike
        /// SelectIdCatalogoPorTipoDeContenedor. Whatever int the DAL returns reaches the caller.
        /// </summary>
        public int SelectIdCatalogoCountryByName(string name)
        {
            return new CatalogoDAL().SelectIdCatalogoCountryByName(name);
        }

        public int SelectIdCatalogoCiudadByName(string name)
        {
            return new CatalogoDAL().SelectIdCatalogoCiudadByName(name);
        }

        public int SelectIdCatalogoEstadoByName(string name)
        {
            return new CatalogoDAL().SelectIdCatalogoEstadoByName(name);
        }

        public int SelectTipoUbicacionByCode(string p)
        {
            // Takes a code string and returns an int id.
            return new CatalogoDAL().SelectTipoUbicacionByCode(p);
        }

        //Robustecimiento DT
        public int SelectIdIncotermByNombre(string name)
        {
            // Takes a name and returns an int id for the incoterm.
            return new CatalogoDAL().SelectIdIncotermByNombre(name);
        }


        public bool ExisteAduana(string Aduana)
        {
            // The existence check is decided wholly in the DAL, unlike ExisteCodigoUOM, which
            // counts the rows returned here.
            return new CatalogoDAL().ExisteAduana(Aduana);
        }

        public int SelectAduanaByNumero(string Aduana)
        {
            // Returns the int that the DAL yields for the customs number string.
            // SelectNumeroAduanaById below goes the other way, from id to number.
            return new CatalogoDAL().SelectAduanaByNumero(Aduana);
        }

        public int SelectIdMetodoValoracionByClave(string MetodoValoracion)
        {
            return new CatalogoDAL().SelectIdMetodoValoracionByClave(MetodoValoracion);
        }
        public string SelectNumeroAduanaById(int idCatalogo)
        {
            return new CatalogoDAL().SelectNumeroAduanaById(idCatalogo);
        }
        public Catalogo SelectObjectCatalogo(CatalogoFinder obj)
        {
            // Takes a CatalogoFinder instead of a Catalogo, matching the finder type of the
            // generic base.
            return new CatalogoDAL().SelectObjectCatalogo(obj);
        }

    }
}
