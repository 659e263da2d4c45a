/*
 * Turns purchase-order data that arrives through the web service (the XmlV2Class.Purchase_Order
 * types) into part-by-supplier, catalog, user and equipment records, and builds releases with
 * their firm details for purchase-order lines. createPartBySupplier resolves each incoming value
 * against an existing record in a fixed order and stops at the first one that cannot be resolved.
 * createEquipment, which uses ValidateMeasureUnit, is called from createPartBySupplier when an
 * equipment type has no catalog entry. Every helper BLL is built with the same `li` field, and
 * SelectOrdenCompraWS also passes the shared `mapper` to its DAL, so a failed query can roll back
 * the open session. CreateRelease and FinalAuthorizeReleaseEvents work on releases keyed by
 * order-detail id, first creating them and later authorizing them.
 */
#region NameSpaces


        using System;
        using System.Collections.Generic;
        using Altova.Types;
        using Altova.Xml;
        using SupplyTrack.DAL;
        using SupplyTrack.Enums;
        using SupplyTrack.Objects;
        using XmlV2Class.Purchase_Order;
        using DateTime = System.DateTime;

    #endregion

namespace SupplyTrack.BLL
{
    public partial class OrdenCompraBLL : GenericBLL<OrdenCompra, OrdenCompraDAL, int, OrdenFinder>
    {       

        /// <summary>
        /// This Method creates the part by supplier when we arrive it from the web service
        /// </summary>
        /// <param name="partBySupplier"></param>
        /// <param name="materialItem"></param>
        /// <param name="log"></param>
        /// <param name="idParte"></param>
        /// <param name="idLogWebService"></param>
        /// <returns></returns>
        public bool createPartBySupplier(XmlV2Class.Purchase_Order.PartBySupplier partBySupplier, XmlV2Class.Purchase_Order.Purchase_Order_Item materialItem, Log log, int idParte, int idLogWebService, int idCompany)
        {
            // Builds one PartsXSupplier from the XML and inserts it; note the return value is true
            // on failure and false on success. Each lookup that can fail (supplier, ISO country,
            // valuation method, transport type) appends a log message, registers a web-service log
            // when idLogWebService is positive, and returns immediately, so nothing is inserted
            // and later fields are never read. Missing measure units, unit catalog entries, users
            // and equipment are created on the fly instead of failing.
            PartsXSupplier pxs = new PartsXSupplier();
            PartsXSupplierBLL pxsBLL = new PartsXSupplierBLL(this.li);
            CatMeasureUnitBLL cmuBLL = new CatMeasureUnitBLL(this.li);
            Catalogo nuevo;
            Boolean existMeasureUnit;
            Boolean ErrorExiste = false;
            String nameUser = String.Empty;
            String loginUser = String.Empty;

            // The part id comes from the caller; the remaining fields are filled from the XML
            // below before the single insert at the end.
            pxs.IdParte = idParte;

            //BUSQUEDA PARA VALIDAR QUE EL PROVEEDOR EXISTA
            Entidad entity = new Entidad();
            EntidadBLL entidadBLL = new EntidadBLL(this.li);

            // The supplier is looked up by the supplier number and the company number of the order
            // item, so the same supplier number can resolve differently per company.
            entity = entidadBLL.SelectSupplier(partBySupplier.SupplierNumber.First.Value, materialItem.CompanyNumber.First.Value);

            // A non-positive IdEntidad is how this lookup signals "not found".
            if (entity.IdEntidad <= 0)
            {
                log.LogText.Append().Value = Resources.LogMessages.InvalidSupplier;
                ErrorExiste = true;
                if (idLogWebService > 0)
                    WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.InvalidSupplier, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, materialItem.Node));

                return ErrorExiste;
            }
            else
            {
                pxs.IdProveedor = entity.IdEntidad;
                pxs.SupplierPartNumber = partBySupplier.SupplierPartNumber.First.Value;
                // The quantity is turned into a string and parsed back, so a value of 12.5 becomes
                // the float 12.5; the same conversion is used for width, length and weight.
                pxs.Height = float.Parse(partBySupplier.Dimension2.First.Height.First.Quantity.Value.ToString());
                // Each dimension's unit is registered with the "en-US" culture if it does not
                // exist yet, so an unknown unit never blocks the import.
                existMeasureUnit = cmuBLL.checkMeasureUnitExistence(partBySupplier.Dimension2.First.Height.First);
                if (!existMeasureUnit)
                {
                    cmuBLL.createMeasureUnit("en-US", partBySupplier.Dimension2.First.Height.First);
                }
                pxs.Width = float.Parse(partBySupplier.Dimension2.First.Width.First.Quantity.Value.ToString());
                existMeasureUnit = cmuBLL.checkMeasureUnitExistence(partBySupplier.Dimension2.First.Width.First);
                if (!existMeasureUnit)
                {
                    cmuBLL.createMeasureUnit("en-US", partBySupplier.Dimension2.First.Width.First);
                }
                pxs.Length = float.Parse(partBySupplier.Dimension2.First.Length.First.Quantity.Value.ToString());
                existMeasureUnit = cmuBLL.checkMeasureUnitExistence(partBySupplier.Dimension2.First.Length.First);
                if (!existMeasureUnit)
                {
                    cmuBLL.createMeasureUnit("en-US", partBySupplier.Dimension2.First.Length.First);
                }

                Catalogo parameter = new Catalogo();
                IList<Catalogo> catalogoList = new List<Catalogo>();
                CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);

                // Country is matched on StringVar3 with the incoming ISO code; an empty result
                // aborts the whole part creation.
                parameter.IdDominio = 1;
                parameter.StringVar3 = partBySupplier.ISOCountry.First.Value;
                catalogoList = catalogoBLL.SelectCatalogoAll(parameter);
                if (catalogoList.Count <= 0)
                {
                    log.LogText.Append().Value = Resources.LogMessages.InvalidISOCountry;
                    ErrorExiste = true;
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.InvalidISOCountry, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, materialItem.Node));
                    return ErrorExiste;
                }

                // Only the first matching catalog row is used when several share the same code.
                pxs.Pais = catalogoList[0].IdCatalogo;
                pxs.Description = partBySupplier.Description2.First.Value;

                // The CUM block is optional; when present it is matched by name in catalog domain
                // 15, which the weight unit lookup below uses too.
                if (partBySupplier.CUM.Exists)
                {
                    catalogoList = new List<Catalogo>();
                    parameter = new Catalogo();
                    catalogoBLL = new CatalogoBLL(li);

                    parameter.IdDominio = 15;
                    parameter.Name = partBySupplier.CUM.First.Name.Value;
                    catalogoList = catalogoBLL.SelectCatalogoAll(parameter);
                    if (catalogoList.Count > 0)
                    {
                        pxs.CUM = catalogoList[0].StringVar2;
                        pxs.IdUMC = catalogoList[0].IdCatalogo;
                    }
                    else
                    {
                        // The unit is unknown, so it is inserted and then read back with the same
                        // name-based parameter to learn the generated id; in this branch only
                        // IdUMC is set, not the CUM text.
                        nuevo = new Catalogo();

                        nuevo.IdDominio = 15;
                        nuevo.Culture = "en-US";
                        nuevo.Name = partBySupplier.CUM.First.Name.Value;
                        // ISOCode is optional in the XML, so StringVar3 stays unset when it is
                        // absent.
                        if (partBySupplier.CUM.First.ISOCode.Exists())
                            nuevo.StringVar3 = partBySupplier.CUM.First.ISOCode.Value;
                        nuevo.StringVar4 = partBySupplier.CUM.First.Type2.Value;

                        catalogoBLL.InsertCatalogo(nuevo);
                        catalogoList = catalogoBLL.SelectCatalogoAll(parameter);
                        if (catalogoList.Count > 0)
                            pxs.IdUMC = catalogoList[0].IdCatalogo;
                    }
                }

                //SE REVISA EL METODO DE VALORACION
                parameter = new Catalogo();
                catalogoList = new List<Catalogo>();
                catalogoBLL = new CatalogoBLL(this.li);

                // The valuation method is required: it is matched on StringVar3 and a miss aborts
                // like the country check.
                parameter.IdDominio = 35;
                parameter.StringVar3 = partBySupplier.MethodOfValuation2.First.Value;
                catalogoList = catalogoBLL.SelectCatalogoAll(parameter);

                if (catalogoList.Count > 0)
                    pxs.IdMethodOfValuation = catalogoList[0].IdCatalogo;
                else
                {
                    log.LogText.Append().Value = Resources.LogMessages.InvalidValorationMethod;
                    ErrorExiste = true;
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.InvalidValorationMethod, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, materialItem.Node));
                    return ErrorExiste;
                }

                // Weight is parsed before its unit is looked up, because the weight text is stored
                // in the new catalog row below.
                pxs.Weight = float.Parse(partBySupplier.Weight.First.Quantity.Value.ToString());

                //Mapeado Catalogo
                //StringVar2 WEIGHT
                //StringVar3 ISO CODE
                //StringVar4 TIPO
                catalogoList = new List<Catalogo>();
                parameter = new Catalogo();
                catalogoBLL = new CatalogoBLL(li);

                parameter.IdDominio = 15;
                parameter.Name = partBySupplier.Weight.First.MeasureUnit2.First.Name.Value;
                catalogoList = catalogoBLL.SelectCatalogoAll(parameter);
                // When the weight unit is not yet cataloged it is inserted with StringVar2 holding
                // the weight as text, e.g. a weight of 2.5 stores "2.5"; no id from this row is
                // assigned to the part.
                if (catalogoList.Count <= 0)
                {
                    nuevo = new Catalogo();

                    nuevo.IdDominio = 15;
                    nuevo.Culture = "en-US";
                    nuevo.Name = partBySupplier.Weight.First.MeasureUnit2.First.Name.Value;
                    if (partBySupplier.Weight.First.MeasureUnit2.First.ISOCode.Exists())
                        nuevo.StringVar3 = partBySupplier.Weight.First.MeasureUnit2.First.ISOCode.Value;
                    nuevo.StringVar4 = partBySupplier.Weight.First.MeasureUnit2.First.Type2.Value;
                    nuevo.StringVar2 = pxs.Weight.ToString();

                    catalogoBLL.InsertCatalogo(nuevo);
                }

                IList<SupplyTrack.Objects.User> UserList = new List<SupplyTrack.Objects.User>();
                UserBLL UserBLL = new UserBLL(this.li);
                UserFinder fp = new UserFinder();

                // The planner is matched by e-mail; the first user found supplies the login.
                fp.Email = partBySupplier.PlannerUserName.First.eMail.Value;

                UserList = UserBLL.SelectUserByEmail(fp);

                if (UserList.Count > 0)
                    pxs.IdPlanner = UserList[0].Login;
                else
                {
                    // No user has that e-mail, so one is created with "FirstName LastName" as
                    // display name (first name "A" and last name "B" give "A B") for the caller's
                    // company, and the login it returns becomes the planner.
                    nameUser = partBySupplier.PlannerUserName.First.FirstName.Value + " " + partBySupplier.PlannerUserName.First.LastName.Value;
                    loginUser = UserBLL.createUser(partBySupplier.PlannerUserName.First.eMail.Value, nameUser, idCompany, true, true, "");
                    pxs.IdPlanner = loginUser;
                }

                UserList = new List<SupplyTrack.Objects.User>();
                UserBLL = new UserBLL(this.li);
                fp = new UserFinder();

                // The buyer is resolved the same way as the planner, with fresh list, BLL and
                // finder instances.
                fp.Email = partBySupplier.BuyerUserName.First.eMail.Value;

                UserList = UserBLL.SelectUserByEmail(fp);

                if (UserList.Count > 0)
                    pxs.BuyerLogin = UserList[0].Login;
                else
                {
                    nameUser = partBySupplier.BuyerUserName.First.FirstName.Value + " " + partBySupplier.BuyerUserName.First.LastName.Value;
                    loginUser = UserBLL.createUser(partBySupplier.BuyerUserName.First.eMail.Value, nameUser, idCompany, true, true, "");
                    pxs.BuyerLogin = loginUser;
                }

                // The three time fields default to zero when absent, while the optional fields
                // after them are left untouched.
                if (partBySupplier.DedicatedTime.Exists)
                {
                    pxs.DedicatedTime = partBySupplier.DedicatedTime.First.Value;
                }
                else
                    pxs.DedicatedTime = decimal.Parse("0.0");

                if (partBySupplier.TransitTime.Exists)
                {
                    pxs.TransitTime = partBySupplier.TransitTime.First.Value;
                }
                else
                    pxs.TransitTime = decimal.Parse("0.0");

                if (partBySupplier.HandlingTime.Exists)
                {
                    pxs.HandlingTime = partBySupplier.HandlingTime.First.Value;
                }
                else
                    pxs.HandlingTime = decimal.Parse("0.0");

                if (partBySupplier.AssignedPercentage.Exists)
                    pxs.Porcentaje = partBySupplier.AssignedPercentage.First.Value;

                if (partBySupplier.Tolerance.Exists)
                    pxs.Tolerance = partBySupplier.Tolerance.First.Value;

                if (partBySupplier.ShipingAdvice.Exists)
                    pxs.DaysNotification = partBySupplier.ShipingAdvice.First.Value;

                // Transport type is optional, but when given it must match a catalog entry by name
                // or the part is rejected.
                if (partBySupplier.TransportType2.Exists)
                {
                    parameter = new Catalogo();
                    catalogoList = new List<Catalogo>();
                    catalogoBLL = new CatalogoBLL(this.li);

                    parameter.IdDominio = 3;
                    parameter.Name = partBySupplier.TransportType2.First.Value;
                    catalogoList = catalogoBLL.SelectCatalogoAll(parameter);
                    if (catalogoList.Count > 0)
                        pxs.TransportType = catalogoList[0].IdCatalogo;
                    else
                    {
                        log.LogText.Append().Value = Resources.LogMessages.InvalidTypeTransport;
                        ErrorExiste = true;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(li, idLogWebService, materialItem.Node, Resources.LogMessages.InvalidTypeTransport, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, materialItem.Node));
                        return ErrorExiste;
                    }
                }

                // An equipment type that is not cataloged is handed to createEquipment; its result
                // is not checked here, and IdEquipment is only set when the catalog lookup finds a
                // match.
                if (partBySupplier.EquipmentType.Exists)
                {
                    parameter = new Catalogo();
                    catalogoList = new List<Catalogo>();
                    catalogoBLL = new CatalogoBLL(this.li);

                    parameter.IdDominio = 13;
                    parameter.Name = partBySupplier.EquipmentType.First.Name.First.Value;
                    catalogoList = catalogoBLL.SelectCatalogoAll(parameter);
                    if (catalogoList.Count > 0)
                        pxs.IdEquipment = catalogoList[0].IdCatalogo;
                    else
                    {
                        createEquipment(partBySupplier.EquipmentType.First, log, idLogWebService);
                    }
                }

                if (partBySupplier.DefaultCarrier.Exists)
                {
                    // The default carrier is resolved like the supplier, but a miss (null or
                    // IdEntidad of -1) just leaves IdCarrier unset instead of failing.
                    Entidad entParam = new Entidad();

                    entParam = entidadBLL.SelectSupplier(partBySupplier.DefaultCarrier.First.CompanyNumber.Value, materialItem.CompanyNumber.First.Value);
                    if (entParam != null && entParam.IdEntidad != -1)
                        pxs.IdCarrier = entParam.IdEntidad;
                }

                // The expiration values are nested XML date values, hence the double Value access.
                if (partBySupplier.DefaultCarrierExpiration.Exists)
                    pxs.ExpirationCarrier = partBySupplier.DefaultCarrierExpiration.First.Value.Value;

                if (partBySupplier.DefaultCustomBrokerExpiration.Exists)
                    pxs.CustomBrokerExpiration = partBySupplier.DefaultCustomBrokerExpiration.First.Value.Value;

                if (partBySupplier.SOLMERENCode.Exists)
                    pxs.SOLMERENCode = partBySupplier.SOLMERENCode.First.Value;

                if (partBySupplier.Rev.Exists)
                    pxs.Rev = partBySupplier.Rev.First.Value;

                if (partBySupplier.Status.Exists)
                    pxs.Status = partBySupplier.Status.First.Value;

                if (partBySupplier.ExtraSupplierData.Exists)
                    pxs.SupplierData = partBySupplier.ExtraSupplierData.First.Value;

                // The PartsXSupplier row is written only here, after every lookup and
                // auto-creation above has run.
                if (!ErrorExiste)
                    pxsBLL.Insert(pxs);

                return ErrorExiste;
            }
        }

        /// <summary>
        /// Returns false if any of the seven container measurements has a unit whose Type2 is not
        /// the expected kind (VOLUME for volume, WEIGHT for tare and maximum weight, LENGTH for
        /// diameter and the three dimensions). Every check runs without stopping early, and each
        /// element is read with First, so all seven must be present.
        /// </summary>
        public Boolean ValidateMeasureUnit(XmlV2Class.Purchase_Order.ContainerType item)
        {
            Boolean compatible = true;

            //Las unidades deben corresponder al tipo que le pertenecen
            if (item.Volumen.First.MeasureUnit2.First.Type2.Value != "VOLUME")
                compatible = false;
            if (item.TareWeight.First.MeasureUnit2.First.Type2.Value != "WEIGHT")
                compatible = false;
            if (item.MAXWeight.First.MeasureUnit2.First.Type2.Value != "WEIGHT")
                compatible = false;
            if (item.Diameter.First.MeasureUnit2.First.Type2.Value != "LENGTH")
                compatible = false;
            if (item.Dimension2.First.Height.First.MeasureUnit2.First.Type2.Value != "LENGTH")
                compatible = false;
            if (item.Dimension2.First.Length.First.MeasureUnit2.First.Type2.Value != "LENGTH")
                compatible = false;
            if (item.Dimension2.First.Width.First.MeasureUnit2.First.Type2.Value != "LENGTH")
                compatible = false;

            return compatible;
        }

        /// <summary>
        /// Copies the container XML into an Equipment, validates it, and inserts it only when there
        /// are no errors; returns true when an error was logged. The idLogWebService parameter is
        /// not used in this method.
        /// </summary>
        public Boolean createEquipment(XmlV2Class.Purchase_Order.ContainerType EquipmentType, Log log, int idLogWebService)
        {
            Boolean error = false;

            Equipment equipo = new Equipment();

            // All values are copied before validation, so the unit check and the code length check
            // work on data already read from the XML.
            equipo.Culture = EquipmentType.Description2.First.Culture.Value;
            equipo.Description = EquipmentType.Description2.First.DisplayDescription.Value;
            equipo.Height = EquipmentType.Dimension2.First.Height.First.Quantity.Value;
            equipo.Width = EquipmentType.Dimension2.First.Width.First.Quantity.Value;
            equipo.Length = EquipmentType.Dimension2.First.Length.First.Quantity.Value;
            equipo.VolumeCapacity = EquipmentType.Volumen.First.Quantity.Value;
            equipo.WeightCapacity = EquipmentType.MAXWeight.First.Quantity.Value;
            equipo.EquipmentWeight = EquipmentType.TareWeight.First.Quantity.Value;
            equipo.diameter = EquipmentType.Diameter.First.Quantity.Value; 
            equipo.name = EquipmentType.Name.First.Value;
            equipo.Code = EquipmentType.Code.First.Value;

            if (!ValidateMeasureUnit(EquipmentType))
            {
                log.LogText.Append().Value = Resources.LogMessages.InvalidUnit;
                error = true;
            }
            // Codes longer than 255 characters are rejected; this and the unit check both log and
            // set error, so one call can add two messages.
            if (equipo.Code.Length > 255)
            {
                log.LogText.Append().Value = Resources.LogMessages.CodeInvalid;
                error = true;
            }

            if (!error)
            {
                // Four unit lookups in catalog domain 15, each keyed by the unit name from the XML
                // plus a StringVar4 value.
                Catalogo parameterMW = new Catalogo();
                Catalogo parameterLO = new Catalogo();
                Catalogo parameterVO = new Catalogo();
                Catalogo parameterWE = new Catalogo();
                parameterMW.IdDominio = 15;
                parameterLO.IdDominio = 15;
                parameterVO.IdDominio = 15;
                parameterWE.IdDominio = 15;

                parameterMW.StringVar4 = "L";
                parameterLO.StringVar4 = "V";
                parameterVO.StringVar4 = "P";
                parameterWE.StringVar4 = "p";
                
                parameterWE.Name = EquipmentType.MAXWeight.First.MeasureUnit2.First.Name.Value;
                parameterMW.Name = EquipmentType.Diameter.First.MeasureUnit2.First.Name.Value; ;
                parameterLO.Name = EquipmentType.Volumen.First.MeasureUnit2.First.Name.Value;
                parameterVO.Name = EquipmentType.TareWeight.First.MeasureUnit2.First.Name.Value;

                MeasurementUnitBLL measureBLL = new MeasurementUnitBLL(this.li);

                // selectUM returns a unit id per parameter; these ids are later stored on the
                // equipment and on its catalog row.
                int id_unitLenght = measureBLL.selectUM(parameterMW);
                int id_unitVolume = measureBLL.selectUM(parameterLO);
                int id_unitWeight = measureBLL.selectUM(parameterVO);
                int id_update_unitWeight = measureBLL.selectUM(parameterWE);
                

                //CONDICIÓN PARA REVISAR SI LA UNIDAD DE MEDIDA EN LA QUE VIENE EL CONTENEDOR ES OBLIGATORIO CONVERTIR
                if (id_update_unitWeight != id_unitWeight)
                {
                    ConversionesUnidadesMedidaBLL conversionBLL = new ConversionesUnidadesMedidaBLL(this.li);
                    ConversionesUnidadesMedida parametroConversion = new ConversionesUnidadesMedida();
                    parametroConversion.IdUnidadDestino = id_update_unitWeight;
                    parametroConversion.IdUnidadOrigen = id_unitWeight;
                    // The conversion record is looked up with the tare-weight unit as origin and
                    // the maximum-weight unit as destination, and applied only when CanConvert
                    // allows that pair.
                    ConversionesUnidadesMedida conversion = conversionBLL.SelectConversion(parametroConversion);
                    if (conversion.CanConvert(id_unitWeight, id_update_unitWeight))
                    {
                        equipo.WeightCapacity = conversion.Convert(id_unitWeight, id_update_unitWeight, equipo.WeightCapacity.Value);
                    }
                }


                // The catalog row packs the equipment into strings: StringVar1 is tare and
                // capacity joined by "-", e.g. 2000 and 30000 give "2000-30000", and StringVar3 is
                // length, height and width joined by "X", e.g. "12X2.6X2.4".
                Catalogo nuevo = new Catalogo();

                nuevo.Name = equipo.name;
                nuevo.IdDominio = 13; //Equipment type
                nuevo.Description = equipo.Description;
                nuevo.StringVar1 = equipo.EquipmentWeight.ToString() + "-" + equipo.WeightCapacity.ToString();                               //peso
                nuevo.StringVar2 = id_unitWeight.ToString();          //UnidadWeight
                nuevo.StringVar3 = equipo.Length.ToString() + "X" + equipo.Height.ToString() + "X" + equipo.Width.ToString();   //dimensiones
                nuevo.StringVar4 = id_unitLenght.ToString();          //UnidadLenght
                CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);

                // SelectEquipment returns the catalog id that the Equipment row is linked to
                // through IdCatalogo.
                int idCatalogo = catalogoBLL.SelectEquipment(nuevo);

                //ASSIGNS TO THE CATALOGO THE ID
                equipo.IdCatalogo = idCatalogo;

                equipo.IdUnitDimension = id_unitLenght;          //UnidadLenght
                equipo.IdUnitVolume = id_unitVolume;          //UnidadVolume
                equipo.IdUnitWeight = id_unitWeight;          //UnidadWeight  

                // This DAL is built without the shared mapper, unlike the one in
                // SelectOrdenCompraWS.
                EquipmentDAL equipmentDAL = new EquipmentDAL();
                equipmentDAL.InsertEquipment(equipo);
            }
            return error;
        }




        /// <summary>
        /// Finds purchase orders for the web service by order number, limited to the company in li.
        /// </summary>
        public IList<ObjectWS> SelectOrdenCompraWS(string value)
        {
            OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
           
            OrdenCompraFinder filter = new OrdenCompraFinder();

            // Giving the DAL the shared mapper lets the catch block roll back the same session the
            // query ran in.
            ordenCompraDAL.Map = mapper;
      
            filter.IdCompania = li.IdCompany;
            filter.NumeroOrden = value;                

            try {
                
                return ordenCompraDAL.SelectOrdenCompraWS(filter);
            
            }catch(Exception e){
                // The rollback is only attempted while a session is open, and the exception is
                // then thrown again to the caller.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
        }

        /// <summary>
        /// Passes the parameter straight to a new OrdenCompraDAL and returns its result; exceptions
        /// are rethrown unchanged.
        /// </summary>
        public OrdenCompra SelectNumOrdenCompanySupplier(OrdenCompra param)
        {
            try
            {
                OrdenCompraDAL OrdenCompraDAL = new OrdenCompraDAL();
                                
                return OrdenCompraDAL.SelectNumOrdenCompanySupplier(param);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Same pass-through pattern as SelectNumOrdenCompanySupplier, using an OrdenCompraFinder.
        /// </summary>
        public OrdenCompra SelectServiceByNumberCompanyProveedor(OrdenCompraFinder param)
        {
            try
            {
                OrdenCompraDAL OrdenCompraDAL = new OrdenCompraDAL();
                                
                return OrdenCompraDAL.SelectServiceByNumberCompanyProveedor(param);
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// Creates or updates the release for one purchase-order line and its single firm detail,
        /// returning the release id or -1 when a notification failed or a confirmed detail blocked
        /// the update. The release is keyed by company and "order number-item", so order 4500 with
        /// item 10 gives release "4500-10", and a second call with the same values updates instead
        /// of inserting.
        /// </summary>
        public int CreateRelease(int idOrderDetail, decimal quantity, int item, Log log)
        {
            Orden ordenNueva = new Orden();
            OrdenDAL Orden = new OrdenDAL();
            ReleaseFinder releaseFinder = new ReleaseFinder();
            IList<Release> releaseList = new List<Release>();
            Release release = new Release();
            ReleaseBLL ReleaseBLL = new ReleaseBLL(li);
            ReleaseDAL ReleaseDAL = new ReleaseDAL();

            ReleaseDetailFinder detailFinder = new ReleaseDetailFinder();
            IList<ReleaseDetail> releaseDetailList = new List<ReleaseDetail>();
            ReleaseDetail releaseDetail = new ReleaseDetail();
            ReleaseDetailBLL ReleaseDetailBLL = new ReleaseDetailBLL(li);
            ReleaseDetailDAL ReleaseDetailDAL = new ReleaseDetailDAL();
            UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
            int idRelease = -1;
            Boolean automatico;
            Boolean nuevoRelease = true;
            Boolean hasError = false;


            // Company, order number, locations, dates and creating login of the release all come
            // from this purchase-order record.
            ordenNueva = Orden.SelectInfoPurchaseOrder(idOrderDetail);

            releaseFinder.IdCompany = ordenNueva.IdCompania;
            releaseFinder.ReleaseNumber = ordenNueva.NumeroOrden + "-" + item.ToString();

            releaseList = ReleaseDAL.SelectReleaseByNumber(releaseFinder);

            // An existing release with that number switches every later step to update mode and
            // reuses its id.
            if (releaseList.Count > 0)
            {
                nuevoRelease = false;
                idRelease = releaseList[0].IdRelease;
            }


            release.IdCompany = ordenNueva.IdCompania;
            release.Number = ordenNueva.NumeroOrden + "-" + item.ToString();
            release.Date = ordenNueva.FechaCreacion;

            release.DateCreated = ordenNueva.FechaCreacion;
            release.IdSupplierLocation = ordenNueva.IdUbicacionProveedor;
            release.IdCustomerLocation = ordenNueva.IdUbicacionCompania;
            // Origin and destination repeat the supplier and company locations, so goods flow from
            // supplier to customer.
            release.IdOriginLocation = ordenNueva.IdUbicacionProveedor;
            release.IdDestinationLocation = ordenNueva.IdUbicacionCompania;
            release.IdOrderDetail = idOrderDetail;
            release.Accumulated = 0;
            release.CreatedBy = ordenNueva.Login;

            // The header is written closed with status "N" and creation mode "W" and zero
            // accumulated quantities, on insert and on update alike.
            release.Type = 'P';
            release.FinalAccumulated = 0;
            release.Status = "N";
            release.CreationMode = "W";
            release.Closed = true;


            if(nuevoRelease)
            {
                // The notification needs the id returned by the insert, so it follows it; a
                // non-empty MessageExeption marks the call as failed, but the release and its
                // detail are still saved.
                idRelease = ReleaseDAL.Insert(release);

                ReleaseBLL.SendNotification(idRelease,"Generar");
                if(ReleaseBLL.MessageExeption != string.Empty)
                {
                    hasError = true;
                }
            }
            else
            {
                // The header is updated before the detail is checked, so it is rewritten even when
                // the detail turns out to be finally confirmed.
                release.IdRelease = idRelease;
                ReleaseDAL.Update(release);
            }
        

            // Date and confirmed date both take the order's delivery date, and confirmed quantity
            // equals the requested quantity.
            releaseDetail.IdRelease = idRelease;
            releaseDetail.Firm = true;
            releaseDetail.Date = ordenNueva.FechaEntrega;
            releaseDetail.ConfirmedDate = ordenNueva.FechaEntrega;            
            releaseDetail.ConfirmedQuantity = quantity;
            releaseDetail.Quantity = quantity;

            releaseDetail.Accumulated = 0;
            releaseDetail.ReceivedQuantity = 0;

            if (nuevoRelease)
            {
                ReleaseDetailDAL.Insert(releaseDetail);

                // For a new release the detail may be confirmed right away, depending on a flag of
                // the supplier location.
                automatico = ubicacionBLL.SelectAutoReleaseFinalConfirmation(ordenNueva.IdUbicacionProveedor);

                if (automatico)
                    ReleaseDetailBLL.UpdateReleaseConfirmationWhenIsClosed(releaseDetail);
            }
            else
            {
                detailFinder.IdRelease = idRelease;
                // Only the first existing detail of the release is considered.
                releaseDetailList = ReleaseDetailBLL.Select(detailFinder);
                if (releaseDetailList.Count > 0)
                {
                    // A detail with a final confirmation date is left as it is; the message is
                    // only logged when a log is given, but -1 is returned either way.
                    if (!releaseDetailList[0].FinalConfirmationDate.HasValue)
                    {
                        releaseDetail.IdReleaseDetail = releaseDetailList[0].IdReleaseDetail;
                        ReleaseDetailDAL.Update(releaseDetail);
                    }
                    else
                    {
                        if (log != null)
                        {
                            log.LogText.Append().Value = Resources.LogMessages.InformationNotUpdate + " " + Resources.LogMessages.EventHasConfirmation;
                            hasError = true;
                        }
                        else
                        {
                            hasError = true;
                        }
                    }
                }
                else
                {
                    // A release without any detail gets one inserted, as for a new release but
                    // without the automatic confirmation check.
                    ReleaseDetailDAL.Insert(releaseDetail);
                }
            }

            if (hasError)
            {
                return -1;
            }
            return idRelease;
        }



        /// <summary>
        /// Reads a purchase order by id through a new OrdenCompraDAL and rethrows any exception.
        /// </summary>
        public OrdenCompra SelectPurchaseOrderNumberById(int p_IdPurchaseOrder)
        {
            try
            {
                OrdenCompraDAL OrdenCompraDAL = new OrdenCompraDAL();
                OrdenCompra ordenCompra = OrdenCompraDAL.SelectPurchaseOrderNumberById(p_IdPurchaseOrder);
                return ordenCompra;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This Methods final authorize the firm of Release, when we receiver
        /// </summary>
        /// <param name="objOrdenCompra">Object of OrdenCompra</param>
        /// <param name="byWS">Is by WebService?</param>
        public void FinalAuthorizeReleaseEvents(OrdenCompra objOrdenCompra, Boolean byWS, DateTime? date)
        {
 
            // Does nothing for a null order; otherwise it reloads the order's detail ids,
            // replacing objOrdenCompra.Detalles, and authorizes the release of each detail
            // according to its status. The finders are created once and have their order-detail id
            // overwritten on each loop pass.
            ReleaseBLL releaseBLL = new ReleaseBLL(li);
            ReleaseDetailBLL ReleaseDetailBLL = new ReleaseDetailBLL(li);
            OrdenDetalleBLL OrdenDetalleBLL = new OrdenDetalleBLL(li);
            Release release = new Release();
            ReleaseFinder releaseFinder = new ReleaseFinder();
            ReleaseDetailFinder detailFinder = new ReleaseDetailFinder();
            OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder();

            if (objOrdenCompra != null)
            {
                ordenDetalleFinder.IdOrden = objOrdenCompra.IdOrden;

                IList<OrdenDetalle> listIDOdenDetail = OrdenDetalleBLL.SelectIdByNumber(ordenDetalleFinder);
                objOrdenCompra.Detalles = listIDOdenDetail;


                foreach (OrdenDetalle objIdOrdenDetalle in objOrdenCompra.Detalles)
                {
                    releaseFinder.IdOrderDetail = objIdOrdenDetalle.IdPartesXOrdenCompra;
                    // Lines without a release from this lookup are skipped.
                    release = releaseBLL.SelectReleaseByOrderDetailWClosed(releaseFinder);
                    ReleaseStatus releaseStatus;
                    if (release != null)
                    {
                        detailFinder.IdOrderDetail = release.IdOrderDetail;
                        // The firm details are loaded onto the release before GetStatus, which
                        // works from the release object.
                        release.LstFirmDetails = ReleaseDetailBLL.SelectAllReleaseDetailByOrderDetail(detailFinder);
                        
                        releaseStatus = releaseBLL.GetStatus(release);
                        
                        // byWS and date are handed on unchanged, so the caller decides the context
                        // and the date used for the authorization.
                        DoAuthorizesByStatus(releaseStatus, release, byWS, date);

                    }
                }      
            }

            
        }

    }
}
