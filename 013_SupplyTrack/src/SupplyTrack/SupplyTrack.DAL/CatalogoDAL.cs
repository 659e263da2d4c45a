/*
 * Reads and writes catalog records through IBatisNet. Each method runs one mapped statement, named
 * by string id, and maps the rows to Catalogo, ObjectWS, MeasureUnitSchema or a scalar. Most
 * methods reuse the inherited mapper member and set it from Mapper.Instance() on first use. Others
 * declare a local mapper each call and leave that member unset. Four methods look a record up
 * first and insert it through "InsertGenericCatalogo" when it is missing, and two of them update
 * it when it is found. Several lookups that return an int report a missing row as -1.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Catalogo is the entity, int its key type and CatalogoFinder the search type handed to the
    /// GenericDAL base; the statement ids assigned in the constructor are how the base class's
    /// shared operations find their SQL.
    /// </summary>
    public class CatalogoDAL : GenericDAL<Catalogo, int, CatalogoFinder>
    {
        /// <summary>
        /// Sets the statement ids before any call can use them. Changing one of these strings
        /// redirects every inherited operation that reads it, as well as SelectObjectCatalogo
        /// below, which reads selectString.
        /// </summary>
        public CatalogoDAL()
        {
            selectString = "SelectCatalogo";
            selectObjectString = "selectObjectCatalogo";
            insertString = "InsertObjectCatalogo";
            updateString = "UpdateObjectCatalogo";
        }
        /// <summary>
        /// Replaces the base insert so that the new key comes back as a query result instead of
        /// through the mapper's Insert call.
        /// </summary>
        public override int Insert(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // QueryForObject<int> is used on the insert statement, so that statement has to
            // produce a single row whose one value is the new IdCatalogo. That value is returned
            // as is, with no check.
            int IdCatalogo = mapper.QueryForObject<int>(insertString, obj);
 
            return IdCatalogo;
        }
        public IList<Catalogo> SelectCat(Catalogo parameter)
        {
            // This local shadows the inherited mapper member, so the member is neither read nor
            // set here, and every call asks Mapper.Instance() again.
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectCat", parameter);
        }

        /// <summary>
        /// Same pattern as SelectCat: a fresh local mapper, and the Catalogo instance is passed as
        /// the statement's parameter object.
        /// </summary>
        public IList<Catalogo> SelectCatalogoPatente(Catalogo parameter)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectCatalogoPatente", parameter);
        }


        public IList<Catalogo> SelectCatOrdered(Catalogo parameter)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectCatOrdered", parameter);
        }
        /// <summary>
        /// Shares the statement id "SelectCatalogoAll" with the CatalogoFinder overload below; this
        /// overload passes a Catalogo and returns every row as a list.
        /// </summary>
        public IList<Catalogo> SelectCatalogoAll(Catalogo parameter)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectCatalogoAll", parameter);
        }
        /// <summary>
        /// Picked by overload resolution when the argument is a CatalogoFinder. It runs the same
        /// statement id but maps only one row into a Catalogo and returns it.
        /// </summary>
        public Catalogo SelectCatalogoAll(CatalogoFinder parameter)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoAll", parameter);
        }

        public IList<Catalogo> SelectCatUnitTime(Catalogo parameter)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectCatUnitTime", parameter);
        }

        /// <summary>
        /// Takes no argument, so the statement gets a null parameter object and must not read any
        /// parameter properties.
        /// </summary>
        public IList<Catalogo> SelectTipoTransporte()
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectTipoTransporte", null);
        }

        /// <summary>
        /// The bare string pCodigo is the whole parameter object, so the statement refers to it as
        /// a simple value and not as a property.
        /// </summary>
        public Catalogo SelectCatalogoBanco(string pCodigo)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForObject<Catalogo>("SelectCatalogoBanco", pCodigo);
        }

        public IList<Catalogo> SelectTransportType(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement id "SelectCatalogTransportType" is not the same as the method name;
            // search by this id when tracing the SQL.
            return mapper.QueryForList<Catalogo>("SelectCatalogTransportType", param);
        }
        public IList<Catalogo> SelectEquipo()
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectEquipo", null);
        }

        /// <summary>
        /// Find-then-upsert for equipment entries, and it always returns an id. It looks the record
        /// up with "SelectCatalogoEquipment". If a row is found, it runs "UpDateGenericCatalogo"
        /// with the caller's object and returns the found row's IdCatalogo. If no row is found, it
        /// inserts the object and returns the new key.
        /// </summary>
        public int SelectEquipment(Catalogo objEquipment)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            Catalogo tmpMovement = mapper.QueryForObject<Catalogo>("SelectCatalogoEquipment", objEquipment);
            // Casting to object makes this a reference null check, so any == operator defined on
            // Catalogo is skipped.
            if ((object)tmpMovement != null)
            {
                // The update runs through QueryForObject and its result is thrown away. The id
                // that is returned comes from tmpMovement, not from objEquipment, so an IdCatalogo
                // left unset on the input does not change the result. Example: the lookup finds
                // IdCatalogo 42, the update runs, and 42 is returned.
                mapper.QueryForObject<Catalogo>("UpDateGenericCatalogo", objEquipment);
                return tmpMovement.IdCatalogo;

            }
            else
            {
                // Insert returns the generated key boxed as object. Unboxing it to int needs the
                // statement's key to be a non-null boxed int; null gives a NullReferenceException
                // and another boxed type gives an InvalidCastException.
                return (int)mapper.Insert("InsertGenericCatalogo", objEquipment);
            }
        }


        /// <summary>
        /// Passes a CatalogoFinder, so the filter values come from the finder's properties and not
        /// from a Catalogo.
        /// </summary>
        public IList<Catalogo> SelectMissingDestinationsBL(CatalogoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectMissingDestinationsBL", param);
        }



        public IList<Catalogo> SelectCityStateCountry(CatalogoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectCityStateCountry", param);
        }
        /// <summary>
        /// Takes no argument, so the statement runs with a null parameter and returns at most one
        /// mapped row.
        /// </summary>
        public Catalogo selectObjectUM()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("selectObjectUM", null);
        }
        /// <summary>
        /// Find-or-insert for measurement units. Unlike selectUMinsertUpdate, an existing row is
        /// returned unchanged and no update statement runs.
        /// </summary>
        public int selectUM(Catalogo objMeasurementUnit)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // "SelectMeasurementUnit" decides whether the unit exists; it is a different statement
            // from the "SelectMeasurementUnitResult" used by selectUMinsertUpdate, so the two
            // methods can judge the same input differently.
            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectMeasurementUnit", objMeasurementUnit);
            if ((object)tmpCatalogo != null)
            {
                return tmpCatalogo.IdCatalogo;
            }
            else
            {
                // Shares the generic insert with SelectEquipment and selectTypePackage, so it has
                // the same need for an int key.
                return (int)mapper.Insert("InsertGenericCatalogo", objMeasurementUnit);
            }
        }
        /// <summary>
        /// Runs "SelectMeasurementUnit1" and hands back every matching row, possibly an empty list;
        /// nothing is inserted or updated here.
        /// </summary>
        public IList<Catalogo> selectUM1(Catalogo objMeasurementUnit)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<Catalogo> tmpCatalogo = mapper.QueryForList<Catalogo>("SelectMeasurementUnit1", objMeasurementUnit);
            return tmpCatalogo;
        }
        /// <summary>
        /// Same flow as SelectEquipment: if the row exists, it updates it through
        /// "UpDateGenericCatalogo" and returns the stored id; otherwise it inserts the object and
        /// returns the new key.
        /// </summary>
        public int selectUMinsertUpdate(Catalogo objMeasurementUnit)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectMeasurementUnitResult", objMeasurementUnit);
            if ((object)tmpCatalogo != null)
            {
                mapper.QueryForObject<Catalogo>("UpDateGenericCatalogo", objMeasurementUnit);
                return tmpCatalogo.IdCatalogo;
            }
            else
            {
                return (int)mapper.Insert("InsertGenericCatalogo", objMeasurementUnit);
            }

        }
        public IList<Catalogo> SelectUnitForTransitType(Catalogo parameter)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            // The statement id here is "UnitTransitType", with no Select prefix.
            return mapper.QueryForList<Catalogo>("UnitTransitType", parameter);
        }

        /// <summary>
        /// The incoming obj1 is not read. It is overwritten with the query result, and because it
        /// is not a ref parameter the caller's own variable stays as it was; only the return value
        /// carries the row.
        /// </summary>
        public Catalogo SelectTransport(Catalogo obj, Catalogo obj1)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            obj1 = mapper.QueryForObject<Catalogo>("SelectTransport", obj);
            return obj1;

        }
        /// <summary>
        /// The caller picks the statement. SelectString must name a statement defined in the SQL
        /// map that accepts a Catalogo, and whatever rows it returns are mapped to Catalogo.
        /// </summary>
        public IList<Catalogo> SelectValueRadioButtons(Catalogo obj, string SelectString)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<Catalogo> valueRadioButton = mapper.QueryForList<Catalogo>(SelectString, obj);
            return valueRadioButton;
        }
        public IList<Catalogo> SelectUsageTypeQuote(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectUsageTypeQuote", obj);
        }
        public IList<Catalogo> SelectUnitMesuramentQuotes(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectUnitsQuote", obj);
        }
        /// <summary>
        /// Runs the statement held in selectString ("SelectCatalogo", set in the constructor) with
        /// a finder, and maps only one row.
        /// </summary>
        public Catalogo SelectObjectCatalogo(CatalogoFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Catalogo>(selectString, obj);
        }

        /// <summary>
        /// Lookups from here through SelectCatalogoTypeUbicaciones share one shape: the caller's
        /// Catalogo holds the filter values, and the single matching row, mapped to Catalogo, is
        /// returned.
        /// </summary>
        public Catalogo SelectCatalogTypeMeasureUnit(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogTypeMeasureUnit", obj);
        }
        public Catalogo SelectCatalogoCountry(Catalogo objCountry)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoCountry", objCountry);
        }
        public Catalogo SelectCatalogoState(Catalogo objState)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoState", objState);
        }
        public Catalogo SelectCatalogoCity(Catalogo objCity)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoCity", objCity);
        }
        public Catalogo SelectCatalogoGiro(Catalogo objGiro)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoGiro", objGiro);
        }
        public Catalogo SelectCatalogoTypeUbicaciones(Catalogo objUbicaciones)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoTypeUbicaciones", objUbicaciones);
        }

        /// <summary>
        /// The statement id is "SelectCatalogoProject", which is spelled differently from the
        /// method name.
        /// </summary>
        public Catalogo SelectProjecto(Catalogo project)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoProject", project);
        }

        /// <summary>
        /// Takes a CatalogoFinder even though the parameter is named project; the finder's
        /// properties filter the payment terms.
        /// </summary>
        public IList<Catalogo> SelectPaymentTerm(CatalogoFinder project)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectPaymentTerm", project);
        }
        /// <summary>
        /// Used by selectTypePackage to decide between reusing a row and inserting one.
        /// </summary>
        public Catalogo SelectCatalogoByNameAndDominio(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoByNameAndDominio", obj);
        }

        /// <summary>
        /// Find-or-insert by name and domain that never updates. The -1 start value is assigned
        /// over in both branches, so a successful call always returns a real id: either the
        /// existing IdCatalogo or the key from the generic insert.
        /// </summary>
        public int selectTypePackage(Catalogo obj)
        {
            int UnidadMedidaID = -1;
            // The mapper is resolved here as well as in the lookup, because the insert branch
            // below calls the member directly.
            if (mapper == null)
                mapper = Mapper.Instance();


            // Example: if a row with the same name and domain exists with IdCatalogo 7, this
            // returns it and the method returns 7 without inserting anything.
            Catalogo busqueda = this.SelectCatalogoByNameAndDominio(obj);

            if ((object)busqueda == null)
            {
                UnidadMedidaID = (int)mapper.Insert("InsertGenericCatalogo", obj);
            }
            else
                UnidadMedidaID = busqueda.IdCatalogo;



            return UnidadMedidaID;
        }

        /// <summary>
        /// Lookup-only helpers from here through SelectOperationType return the matched IdCatalogo,
        /// or -1 when the statement yields no row. Callers have to test for -1, since no insert
        /// happens.
        /// </summary>
        public int SelectTransportTypeObject(Catalogo param)
        {
            int IdCatalogo = -1;
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tipoT = mapper.QueryForObject<Catalogo>("SelectTransportationType", param);
            if ((object)tipoT != null)
            {
                IdCatalogo = tipoT.IdCatalogo;
            }
            return IdCatalogo;
        }

        public int SelectRouteType(Catalogo param)
        {
            int IdCatalogo = -1;
            if (mapper == null)
                mapper = Mapper.Instance();

            // Only IdCatalogo is read from the returned row; any other mapped fields are dropped.
            Catalogo tm = mapper.QueryForObject<Catalogo>("SelectRouteTypeCatalogo", param);
            if ((object)tm != null)
            {
                IdCatalogo = tm.IdCatalogo;
            }

            return IdCatalogo;
        }

        public int SelectChargeType(Catalogo param)
        {
            int IdCatalogo = -1;
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectChargeTypeObject", param);
            if ((object)tmpCatalogo != null)
            {
                IdCatalogo = tmpCatalogo.IdCatalogo;
            }

            return IdCatalogo;
        }
        /// <summary>
        /// Despite the LOCODE in the name, the statement run is "SelectCity"; what is matched
        /// depends on the fields filled in on param.
        /// </summary>
        public int SelectCityByLOCODE(Catalogo param)
        {
            int IdCatalogo = -1;
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectCity", param);
            if ((object)tmpCatalogo != null)
            {
                IdCatalogo = tmpCatalogo.IdCatalogo;
            }
            return IdCatalogo;
        }

        /// <summary>
        /// Returns the mapped row itself rather than its id, so a missing state comes back as null
        /// here instead of -1.
        /// </summary>
        public Catalogo SelectStateBylocode(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectStateBylocode", param);
            return tmpCatalogo;
        }

        public int SelectOperationType(Catalogo param)
        {
            int IdCatalogo = -1;
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectOperationType", param);
            if ((object)tmpCatalogo != null)
            {
                IdCatalogo = tmpCatalogo.IdCatalogo;
            }

            return IdCatalogo;
        }
        public Catalogo SelectCountryByName(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo obj = mapper.QueryForObject<Catalogo>("SelectCountryByName", param);
            return obj;
        }
        /// <summary>
        /// The statement id is "SelectEstateByCountry", so the name under which it is searched
        /// differs from both the method and the spelling of state.
        /// </summary>
        public Catalogo SelectStateByCntryStrV(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo obj = mapper.QueryForObject<Catalogo>("SelectEstateByCountry", param);
            return obj;
        }
        /// <summary>
        /// Runs "SelectCityByState"; the country/state/city lookups here return whole rows, or null
        /// when nothing matches.
        /// </summary>
        public Catalogo SelectCityByStateStrV(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo obj = mapper.QueryForObject<Catalogo>("SelectCityByState", param);
            return obj;
        }

        public Catalogo SelectGoodsDestinationPedimentoID(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectGoodsDestinationPedimentoID", param);
            return tmpCatalogo;
        }

        /// <summary>
        /// The parameter is a plain string, so the statement binds it as a single value instead of
        /// reading a Catalogo property.
        /// </summary>
        public Catalogo SelectTransportTypePedimentoID(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectTransportTypePedimentoID", param);
            return tmpCatalogo;
        }

        public Catalogo SelectRegimenPedimentoID(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectRegimenPedimentoID", param);
            return tmpCatalogo;
        }

        public Catalogo SelectAduanaID(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectAduanaID", param);
            return tmpCatalogo;
        }

        /// <summary>
        /// A separate statement from SelectAduanaID, with its own SQL; the two can return different
        /// rows for the same input.
        /// </summary>
        public Catalogo SelectAduanaIDLeft(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            Catalogo tmpCatalogo = mapper.QueryForObject<Catalogo>("SelectAduanaIDLeft", param);
            return tmpCatalogo;
        }

        /// <summary>
        /// Inserts straight away with no existence check, so calling it twice with the same data
        /// goes through the insert twice. It returns the key unboxed to int, with the same int-key
        /// requirement as the find-or-insert methods.
        /// </summary>
        public int InsertGenericCatalogo(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            
            return (int)mapper.Insert("InsertGenericCatalogo", param);
        }

        public Catalogo SelectValuationMethod(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectValuationMethod", param);
        }

        public Catalogo SelectPaymentMethod(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectPaymentMethod", param);
        }

        /// <summary>
        /// The only method here that maps to MeasureUnitSchema; the unit id is passed as the bare
        /// parameter value.
        /// </summary>
        public MeasureUnitSchema SelectMeasureUnitSchema(int idMeasureUnit)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<MeasureUnitSchema>("SelectMeasureUnitSchema", idMeasureUnit);
        }

        /// <summary>
        /// Passes the int code directly as the parameter object and returns all annex rows for it.
        /// </summary>
        public IList<Catalogo> SelectAnnexByImportExportFormCode(int IdCode)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectAnnexByImportExportFormCode", IdCode);
        }

        public Catalogo SelectCountryByIsoCode(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCountryByIsoCode", param);
        }

        public IList<Catalogo> SelectTypeEntity(Catalogo Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectTypeEntity", Param);
        }

        public Catalogo SelectIncoterm(int Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement id has an underscore, "Select_Incoterm", unlike the method name.
            return mapper.QueryForObject<Catalogo>("Select_Incoterm", Finder);
        }

        public Catalogo SelectObjCatalogo(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectObjCatalogo", param);
        }

        /// <summary>
        /// The configuration value string is sent as the parameter, and one mapped city row is
        /// returned.
        /// </summary>
        public Catalogo selectDefaultISOCity(string configValue)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("selectDefaultISOCity", configValue);
        }

        /// <summary>
        /// A sibling of SelectCatalogoByNameAndDominio that runs a separate "ByLike" statement;
        /// selectTypePackage uses the other one.
        /// </summary>
        public Catalogo SelectCatalogoByNameAndDominioByLike(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoByNameAndDominioByLike", obj);
        }

        public IList<Catalogo> SelectNameConcatStringVar1Aduanas(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectNameConcatStringVar1Aduanas", param);
        }

        public IList<Catalogo> SelectCodigos(Catalogo param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectCodigos", param);
        }


        public IList<Catalogo> SelectCurrencyByCodigo(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectCurrencyByCodigo", obj);
        }

        /// <summary>
        /// The statement is expected to return one scalar id for the ISO code, which is read as
        /// int.
        /// </summary>
        public int SelectIdCurrencyByISO(string strCodigo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdCurrencyByISO", strCodigo);
        }

        /// <summary>
        /// Seleccion de aduanas en base al ID de patente
        /// </summary>
        /// <param name="Patente">Id de la patente</param>
        /// <returns></returns>
        public IList<Catalogo> SelectAduanaByIdPatente(int Patente)
        {
            // As in the other local-mapper methods, the inherited member is not used, and the int
            // patent id is the parameter value.
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<Catalogo>("SelectAduanaByIdPatente", Patente);
        }

        public Catalogo SelectMeasurementUnitActive(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectMeasurementUnitActive", obj);
        }

        public Catalogo SelectPaisTransportista(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectPaisTransportista", param);
        }

        /// <summary>
        /// Fetches an equipment row by its catalog id; compare SelectEquipment, which matches on
        /// the contents of a Catalogo and may write.
        /// </summary>
        public Catalogo SelectCatalogoEquipmentByIdCatalogo(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoEquipmentByIdCatalogo", param);
        }

        /// <summary>
        /// Selecciona la lista del destino ActiveWS
        /// </summary>
        /// <returns>lista</returns>
        public IList<ObjectWS> SelectCatalogoDestino()
        {
            // Sends a freshly built ObjectWS as the parameter object instead of null, so the
            // statement can read its properties as they are after construction.
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectCatalogoDestino", new ObjectWS());
        }

        /// <summary>
        /// Same form as SelectCatalogoDestino: a fresh ObjectWS as parameter, with the result
        /// mapped to ObjectWS and not to Catalogo.
        /// </summary>
        public IList<ObjectWS> SelectCatalogoTransporte()
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectCatalogoTransporte", new ObjectWS());
        }

        public IList<ObjectWS> SelectCatalogoAduanaES()
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectCatalogoAduanaES", new ObjectWS());
        }

        /// <summary>
        /// The patent number is passed as a string, as opposed to SelectAduanaByIdPatente, which
        /// passes the int id.
        /// </summary>
        public IList<Catalogo> SelectAduanasByNumeroPatente(string numeroPatente)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectAduanasByNumeroPatente", numeroPatente);
        }

        public int BuscaUnidadMedidaCatalogoCodigosUnitMeasure(string unidadMedida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("BuscaUnidadMedidaCatalogoCodigosUnitMeasure", unidadMedida);
        }

        /// <summary>
        /// No argument is taken, so the statement runs with a null parameter and returns a list.
        /// </summary>
        public IList<Catalogo> SelectPaisesTLCAN()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectPaisesTLCAN", null);
        }
        public Catalogo SelectNaftaCountry(string naftaCountry)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectNaftaCountry", naftaCountry);
        }
        public int SelectIdUMCodigos(string param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdUMCodigos", param);
        }

        /// <summary>
        /// Obtiene el id del catalgo desde FormPayment
        /// </summary>
        /// <param name="param">parametro</param>
        /// <returns>id del catalogo</returns>
        public int SelectIdCatalogoByFormaPago(string param)
        {
            // The form-of-payment string is the whole parameter, and the result is read as a
            // single int id.
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdCatalogoByFormaPago", param);

        }

        /// <summary>
        /// Both country lookups take an int parameter and return an int read straight from the
        /// statement's single value.
        /// </summary>
        public int SelectCatalogoPais(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectCatalogoPais", param);
        }


        public int SelectCatalogoPaisByPartialShipment(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectCatalogoPaisByPartialShipment", param);
        }

        public Catalogo SelectCatalogoAduanaSede(int IdCatalogo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoAduanaSede", IdCatalogo);
        }

        public IList<Catalogo> GetRegimenbyOperationType(int tipoOperacion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("GetRegimenbyOperationType", tipoOperacion);
        }

        /// <summary>
        /// Returns only the name column, read as string, and not a mapped Catalogo.
        /// </summary>
        public string SelectNameFromCatalogo(Catalogo parametro)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<string>("SelectNameFromCatalogo", parametro);
        }

        public int SelectCatalogIdPais(Catalogo catalgo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement id starts with a lowercase s ("selectCatalogIdPais"), and ids are
            // matched exactly as written.
            return mapper.QueryForObject<int>("selectCatalogIdPais", catalgo);
        }

        public int SelectIdCatalogoPorTipoDeContenedor(string nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdCatalogoPorTipoDeContenedor", nombre);

        }
        public int SelectIdCatalogoPorAduana(string nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdCatalogoPorAduana", nombre);

        }

        /// <summary>
        /// The query is typed int and then widened to int?, so a value coming back from this method
        /// always has a value; null does not arise here.
        /// </summary>
        public int? SelectIdCatalogoMetodoValoracionByStringVar1(string StringVar1)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdCatalogoMetodoValoracionByStringVar1", StringVar1);
        }

        public int SelectIdCatalogoPorDestinoOrigen(string nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdCatalogoPorDestinoOrigen", nombre);
        }

        public Catalogo SelectTipoUbicacion(int idTipoUbicacion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Catalogo>("SelectTipoUbicacion", idTipoUbicacion);
        }

        public Catalogo SelectRegimenByStringVar1(Catalogo obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Runs the same statement as SelectRegimenPedimentoID, so both methods give the same
            // result for the same Catalogo.
            return mapper.QueryForObject<Catalogo>("SelectRegimenPedimentoID", obj);
        }

        /// <summary>
        /// As with the valuation method lookup, the int result is converted implicitly to int?,
        /// which always has a value.
        /// </summary>
        public int? SelectIdCatalogoUnidadMedidaByNombre(string Nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdCatalogoUnidadMedidaByNombre", Nombre);
        }

        public int SelectDefaultInvoiceType(string nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectDefaultInvoiceType", nombre);

        }

        /// <summary>
        /// Catalog lookups keyed on the relation that the statement names call CatalogoPXCatalogoH;
        /// the two methods below run city and country variants of it.
        /// </summary>
        public Catalogo SelectCatalogoPXCatalogoH(Catalogo catalgo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCatalogoPXCatalogoH", catalgo);

        }

        

        public Catalogo SelectCityCatalogoPXCatalogoH(Catalogo catalgo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCityCatalogoPXCatalogoH", catalgo);
        }

        public Catalogo SelectCountryInCatalogoPXCatalogoH(Catalogo catalgo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Catalogo>("SelectCountryInCatalogoPXCatalogoH", catalgo);
        }

        /// <summary>
        /// Again the int result is converted to int?, so it is never null when this method returns.
        /// </summary>
        public int? SelectIdCatalogoPaisByStringVar2(string StringVar2)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdCatalogoPaisByStringVar2", StringVar2);
        }

        /// <summary>
        /// The culture string is passed as the parameter, and the statement decides which localized
        /// month rows come back.
        /// </summary>
        public IList<Catalogo> SelectMonths(string culture)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

             return mapper.QueryForList<Catalogo>("SelectMonths", culture);
        }

        public string SelectPaisPorStringVar(string StringVar2)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return  mapper.QueryForObject<string>("SelectPaisPorStringVar", StringVar2);
        }

        /// <summary>
        /// Like SelectMonths, the culture string picks which localized transport-type names are
        /// returned.
        /// </summary>
        public IList<Catalogo> SelectTiposTransporte(string culture)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectTiposTransporte", culture);
        }

        /// <summary>
        /// Returns a single string value for the transport type's image, read straight from the
        /// statement.
        /// </summary>
        public string SelectImagenTipoTransporte(int idTipoTransporte)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<string>("SelectImagenTipoTransporte", idTipoTransporte);
        }

        /// <summary>
        /// The three autocomplete lookups pass the typed text as a bare string and map each row to
        /// ObjectWS.
        /// </summary>
        public IList<ObjectWS> SelectCiudadAutocomplete(string Nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectCiudadAutocomplete", Nombre);
        }

        public IList<ObjectWS> SelectEstadoAutocomplete(string Nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectEstadoAutocomplete", Nombre);
        }

        public IList<ObjectWS> SelectPaisAutocomplete(string Nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectPaisAutocomplete", Nombre);
        }

        /// <summary>
        /// Passes the int value as the parameter and returns every catalog row the statement links
        /// to it.
        /// </summary>
        public IList<Catalogo> SelectCatalogoByCatalogoXCatalogo(int value)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Catalogo>("SelectCatalogoByCatalogoXCatalogo", value);
        }

        public IList<ObjectWS> SelectEquipmentAutocomplete(string Nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectEquipmentAutocomplete", Nombre);
        }

        /// <summary>
        /// The by-name id lookups below read a single int from their statements and have no -1
        /// handling of their own.
        /// </summary>
        public int SelectIdCatalogoCountryByName(string nombre)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdCatalogoCountryByName", nombre);
        }

        public int SelectIdCatalogoCiudadByName(string name)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdCatalogoCiudadByName", name);
        }

        public int SelectIdCatalogoEstadoByName(string name)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdCatalogoEstadoByName", name);
        }

        public int SelectTipoUbicacionByCode(string p)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectTipoUbicacionByCode", p);
        }

        /// <summary>
        /// Internal, so it can be called only from within this assembly.
        /// </summary>
        internal int SelectIdIncotermByNombre(string name)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdIncotermByNombre", name);
        }

        /// <summary>
        /// The statement's single value is read as bool to report whether the customs office
        /// exists.
        /// </summary>
        public bool ExisteAduana(string Aduana)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("ExisteAduana", Aduana);
        }

        public int SelectAduanaByNumero(string Aduana)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectAduanaByNumero", Aduana);
        }

        public int SelectIdMetodoValoracionByClave(string MetodoValoracion)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectIdMetodoValoracionByClave", MetodoValoracion);
        }

        /// <summary>
        /// The inner braces only open a nested block; the lookup returns the number as a string for
        /// the given id.
        /// </summary>
        public string SelectNumeroAduanaById(int idCatalogo)
        {
            {
                if (mapper == null)
                    mapper = Mapper.Instance();

                return mapper.QueryForObject<string>("SelectNumeroAduanaById", idCatalogo);
            }
        }

    }
}
