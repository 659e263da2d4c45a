/*
 * Loads purchase orders and part-supplier records that arrive as web-service XML into the
 * SupplyTrack database, and applies the blocking flags that arrive for orders. AddOrderDetails
 * walks every material item of a parsed order header and validates it. It resolves part and unit
 * ids, using ProcessesCUM for the consumption unit, and inserts one order detail per item, logging
 * missing values against the web-service log id. ProcessesPartBySupplier checks part and supplier,
 * resolves or creates catalog entries and users, then inserts or updates one part-supplier row.
 * UpdateLicenseRequirements reads raw order XML to block the header and to block or unblock each
 * detail, creating export-license objects as it does so. Helper BLLs are all built from the same
 * li value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects.BO;
using SupplyTrack.DAL;
using SupplyTrack.Objects.BO.Tier1_Globals;
using XmlV2Class;
using XmlV2Class.Purchase_Order;
using SupplyTrack.Objects;
using System.Configuration;
using System.Resources;
using Altova.Types;
using System.Xml;
using SupplyTrack.Objects.DTS;
using SupplyTrack.Objects.BO.Tier2_Complex;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using SupplyTrack.BLL.Globals;
using SupplyTrack.Objects.Base;
using SupplyTrack.Events;
using DateTime = System.DateTime;
using User = SupplyTrack.Objects.User;

namespace SupplyTrack.BLL
{
    public partial class OrdenCompraBLL : GenericBLL<OrdenCompra, OrdenCompraDAL, int, OrdenFinder>
    {
        /// <summary>
        /// Procesa la info del CUMQuantity del webservice
        /// </summary>
        /// <param name="objPurchaseOrder"></param>
        /// <param name="objOrderDetail"></param>
        /// <param name="PurchaseOrder"></param>
        /// <param name="MaterialItem"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        /// <returns></returns>
        public int ProcessesCUM(OrdenCompra objPurchaseOrder,
                                                        OrdenDetalle objOrderDetail,
                                                        PurchaseOrderHeader PurchaseOrder,
                                                        Purchase_Order_Item MaterialItem, Log xmlLog, int IdLogWebService)
        {
            // -1 is returned when the measure unit lookup below finds nothing, so an unknown unit
            // gives the caller -1 rather than an exception.
            int idCUM = -1;

            // The unit name comes from the item's first CUM element and is the key for both the
            // catalog lookup and the measure unit lookup below.
            string CUM = MaterialItem.CUM.First.Name.Value; //Nombre del catálogo

            #region Primero se inserta el catálogo de CUM
            CatalogoBLL objCatalogosBLL = new CatalogoBLL(this.li);
            Catalogo objUMById = new Catalogo();
            objUMById.IdDominio = (int)SupplyTrack.Objects.Dominio.CUM;
            objUMById.Name = CUM;
            // The generic catalog is searched by CUM domain and name, and a new entry is created
            // only when nothing matches, so many items with the same unit insert it once.
            IList<Catalogo> lstExistingUM = objCatalogosBLL.SelectCatalogoAll(objUMById);
            if (lstExistingUM.Count <= 0)
            {
                objUMById = new Catalogo();
                objUMById.IdDominio = (int)SupplyTrack.Objects.Dominio.CUM;
                // New entries always get culture en-US; the ISO code goes into StringVar3 only
                // when that element exists, while Type2 is read into StringVar4 without a check.
                objUMById.Culture = "en-US";
                objUMById.Name = CUM;

                if (MaterialItem.CUM.First.ISOCode.Exists())
                    objUMById.StringVar3 = MaterialItem.CUM.First.ISOCode.Value;
                objUMById.StringVar4 = MaterialItem.CUM.First.Type2.Value;
                objCatalogosBLL.InsertCatalogo(objUMById);
            }
            #endregion

            #region Consultamos el catálogo de UM
            CatMeasureUnitBLL CumbBLL = new CatMeasureUnitBLL(this.li);
            CatalogFinder CumFinder = new CatalogFinder();
            CumFinder.Name = CUM;

            // This second lookup goes through CatMeasureUnitBLL by name only; the id returned
            // comes from this list, not from the catalog entry inserted above.
            IList<CatMeasureUnit> CumList = CumbBLL.Select(CumFinder);
            #endregion

            // With no match the message is written to the web-service log with the item node and
            // the order's document number, and -1 is returned.
            if (CumList.Count == 0)
            {
                //Agregamos el mensaje de error al log
                string strLogMessage = Resources.LogMessages.InvalidUnit + " " + Resources.SupplyTrack.CUM + " : " + CUM;
                AddWebServiceLog(MaterialItem.Node, xmlLog, IdLogWebService, strLogMessage, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
            }
            else
            {
                // When several units share the name, the first one in the list is used.
                idCUM = (int)CumList[0].IdCatalog; //Nombre de la unidad de medida
            }

            return idCUM;
        }

        /// <summary>
        /// Valida y obtiene la info de las partes
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        /// <param name="objTransferParam"></param>
        /// <returns></returns>
        public bool AddOrderDetails(OrdenCompra objPurchaseOrder, PurchaseOrderHeader PurchaseOrder, Log xmlLog, int IdLogWebService, WSTransferParam objTransferParam)
        {
            // Items may sit in several MaterialItems groups; each MaterialItem in every group
            // becomes one order detail, inserted as soon as it is built.
            foreach (MaterialItemsType MaterialItems in PurchaseOrder.MaterialItems)
            {
                foreach (Purchase_Order_Item MaterialItem in MaterialItems.MaterialItem)
                {
                    OrdenDetalle objOrderDetail = new OrdenDetalle();
                    bool validation = true;

                    //Validate Data
                    if (ValidateOrderData(PurchaseOrder, MaterialItem, xmlLog, IdLogWebService))
                    {

                        // Company, order number and order id are copied from the header object, so
                        // its IdOrdenCompra must be set before this method is called.
                        objOrderDetail.IdCompania = objPurchaseOrder.IdCompania;
                        objOrderDetail.NumeroOrden = objPurchaseOrder.NumeroOrden;
                        objOrderDetail.IdOrden = objPurchaseOrder.IdOrdenCompra;

                        int intItem = 0;

                        // Dots are removed and spaces trimmed before parsing, so "00.10" becomes
                        // "0010" and parses to 10. Text that is still not an integer leaves Item
                        // at 0, since TryParse does not throw.
                        int.TryParse(MaterialItem.Item.Value.Replace(".", "").Trim().Replace(".", "").Trim(), out intItem);
                        objOrderDetail.Item = intItem;

                        // The part is resolved first so the detail carries IdParte; how a missing
                        // part is reported is up to ProcessesPart.
                        objOrderDetail.IdParte = ProcessesPart(objPurchaseOrder, PurchaseOrder, MaterialItem, xmlLog, IdLogWebService, objTransferParam);

                        objOrderDetail.Descripcion = MaterialItem.PartModel2.First.Description2.First.DisplayDescription.Value;

                        // DateTime.Parse uses the current culture and throws on text it cannot
                        // read, and that exception leaves the loop and the method.
                        objOrderDetail.FechaEntrega = DateTime.Parse(MaterialItem.DeliveryDate.First.Value.ToString());

                        string UnitPrice = MaterialItem.UnitPrice.First.Value.ToString();
                        // An empty price is logged and PrecioUnitario keeps whatever value it
                        // already has, but the detail is still inserted; a non-empty price that is
                        // not a number makes decimal.Parse throw.
                        if (UnitPrice.Length == 0)
                            AddWebServiceLog(MaterialItem.Node, xmlLog, IdLogWebService, Resources.LogMessages.UnitPriceRequired, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                        else
                            objOrderDetail.PrecioUnitario = decimal.Parse(UnitPrice);

                        // Each unit id is resolved before its quantity is read, first for the
                        // purchase unit and then, below, for the consumption unit.
                        objOrderDetail.IdUMP = ProcessesPUM(objPurchaseOrder, objOrderDetail, PurchaseOrder, MaterialItem, xmlLog, IdLogWebService);

                        string PUMQuantity = MaterialItem.PUMQuantity.First.Value.ToString();
                        // An empty quantity is logged with the same UnitPriceRequired message used
                        // for an empty price, and the quantity keeps its prior value.
                        if (PUMQuantity.Length == 0)
                            AddWebServiceLog(MaterialItem.Node, xmlLog, IdLogWebService, Resources.LogMessages.UnitPriceRequired, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                        else
                            objOrderDetail.CantidadUMP = decimal.Parse(PUMQuantity);

                        // ProcessesCUM returns -1 for an unknown unit, and that value is stored in
                        // IdUMC as it is.
                        objOrderDetail.IdUMC = ProcessesCUM(objPurchaseOrder, objOrderDetail, PurchaseOrder, MaterialItem, xmlLog, IdLogWebService);

                        string CUMQuantity = MaterialItem.CUMQuantity.First.Value.ToString();
                        if (CUMQuantity.Length == 0)
                            AddWebServiceLog(MaterialItem.Node, xmlLog, IdLogWebService, Resources.LogMessages.UnitPriceRequired, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                        else
                            objOrderDetail.CantidadUMC = decimal.Parse(CUMQuantity);

                        // Comments and Blocked are optional elements and are copied only when
                        // present.
                        if (MaterialItem.Comments.Exists)
                            objOrderDetail.Comments = MaterialItem.Comments.First.Value;

                        if (MaterialItem.Blocked.Exists)
                            objOrderDetail.Bloqueado = MaterialItem.Blocked.First.Value;
                    }
                    else
                        return false;

                    if (validation) 
                    {        
                        // A new OrdenDetalleBLL is built for every item from the same li value.
                        OrdenDetalleBLL objOrderDetailBLL = new OrdenDetalleBLL(this.li);
                        int result = objOrderDetailBLL.InsertOrderDetail(objOrderDetail);
                    }
                }//Foreach MaterialItem
            }//Foreach MaterialItems
            // True is returned once every item in every group has passed validation and been
            // inserted; an order with no items also returns true.
            return true;
        }


        /// <summary>
        /// Returns the logistic purchase orders for the current company through a DAL that is given
        /// the inherited mapper, so the query runs in the mapper's session.
        /// </summary>
        public IList<ObjectWS> SelectLogisticPurchaseOrderWS()
        {
            SupplyTrack.DAL.OrdenCompraDAL OrdenCompraDAL = new SupplyTrack.DAL.OrdenCompraDAL();
            OrdenCompraDAL.Map = mapper;
            OrdenCompraFinder OrdenCompraFinder = new OrdenCompraFinder();
            OrdenCompraFinder.IdCompania = li.IdCompany;

            try
            {
                return OrdenCompraDAL.SelectLogisticPurchaseOrderWS(OrdenCompraFinder);
            }
            catch (Exception ex)
            {
                // On any failure an open session on the shared mapper is rolled back before the
                // exception is rethrown, so the caller does not go on inside a half-done
                // transaction.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        #region ProcessesPartBySupplier
        /// <summary>
        /// Returns true when the record is not saved because the part, supplier, country, valuation
        /// method or transport type is invalid, and false after a successful insert or update; SQL
        /// errors are thrown.
        /// </summary>
        public bool ProcessesPartBySupplier(PartBySupplier partBySupplier, Log log, int IdLogWebService, char PartType)
        {
            PartsXSupplierBLL objPartsXSupplierBLL = new PartsXSupplierBLL(li);
            PartsXSupplier objPartsXSupplier = new PartsXSupplier();
            // error covers the part and supplier checks; creacion records whether the
            // part-supplier pair is new and decides between insert and update at the end.
            bool error = false;
            bool creacion = false;

            //Validamos que la parte y proveedor existan
            objPartsXSupplier.IdParte = WebServiceValidation.ValidCompanyPart(partBySupplier.CompanyPartNumber.First.Value, partBySupplier.CompanyNumber.First.Value, PartType);
            
            // The supplier check still runs after a missing part, so both problems are logged for
            // the same node.
            if (objPartsXSupplier.IdParte == -1)
            {
                string MensajeParteNoExiste = string.Format(Resources.LogMessages.PartNotExist, partBySupplier.CompanyPartNumber.First.Value);
                AddWebServiceLog(partBySupplier.Node, log, IdLogWebService, MensajeParteNoExiste, WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, partBySupplier.Node));
                error = true;
            }

            Entidad objEntidadAux = new Entidad();
            EntidadBLL objEntidadesBLL = new EntidadBLL(li);
            objEntidadAux = (Entidad)objEntidadesBLL.SelectSupplier(partBySupplier.SupplierNumber.First.Value,partBySupplier.CompanyNumber.First.Value);
            // The supplier is looked up by supplier number within the company number, and an id of
            // zero or less counts as not found.
            if (objEntidadAux.IdEntidad <= 0)
            {
                error = true;
                AddWebServiceLog(partBySupplier.Node, log, IdLogWebService, Resources.LogMessages.SupplierInvalid, WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, partBySupplier.Node));
            }
            else
            {
                objPartsXSupplier.IdProveedor = objEntidadAux.IdEntidad;
            }

            // All later steps, the save included, are skipped when either check failed, and error
            // (true) is returned.
            if (!error)
            {
                PartsXSupplierDAL objPartsXSupplierDAL = new PartsXSupplierDAL();
                PartsXSupplierFinder objPartsXSupplierFinder = new PartsXSupplierFinder();
                IList<PartsXSupplier> objPartsXSupplierList = new List<PartsXSupplier>();

                //Verificamos si ya existe el PartsXSupplier en la base de datos de ST
                objPartsXSupplierFinder.IdParte = objPartsXSupplier.IdParte;
                objPartsXSupplierFinder.IdProveedor = objPartsXSupplier.IdProveedor;
                // An existing pair keeps its IdParteProveedor so the later update targets that
                // row; no match means a new row is inserted.
                objPartsXSupplierList = objPartsXSupplierDAL.SelectValidPartXSupplier(objPartsXSupplierFinder);
                if (objPartsXSupplierList.Count == 0)
                {
                    creacion = true;
                }
                else
                {
                    objPartsXSupplier.IdParteProveedor = (int)objPartsXSupplierList[0].IdParteProveedor;
                }

                objPartsXSupplier.SupplierPartNumber = partBySupplier.SupplierPartNumber.First.Value;

                CatMeasureUnitBLL measureUnitBLL = new CatMeasureUnitBLL(this.li);
                bool measureUnitExists;

                // Each dimension has its own try, so a missing or non-numeric height, width or
                // length is skipped without affecting the others. If the value parses but the unit
                // check or creation throws, the value stays set.
                try
                {
                    objPartsXSupplier.Height = float.Parse(partBySupplier.Dimension2.First.Height.First.Quantity.Value.ToString());
                    // A unit missing from the measure unit catalog is created with culture en-US
                    // before moving on.
                    measureUnitExists = measureUnitBLL.checkMeasureUnitExistence(partBySupplier.Dimension2.First.Height.First);
                    if (!measureUnitExists)
                    {
                        measureUnitBLL.createMeasureUnit("en-US", partBySupplier.Dimension2.First.Height.First);
                    }
                }
                catch { }

                try
                {
                    objPartsXSupplier.Width = float.Parse(partBySupplier.Dimension2.First.Width.First.Quantity.Value.ToString());
                    measureUnitExists = measureUnitBLL.checkMeasureUnitExistence(partBySupplier.Dimension2.First.Width.First);
                    if (!measureUnitExists)
                    {
                        measureUnitBLL.createMeasureUnit("en-US", partBySupplier.Dimension2.First.Width.First);
                    }
                }
                catch { }

                try
                {
                    objPartsXSupplier.Length = float.Parse(partBySupplier.Dimension2.First.Length.First.Quantity.Value.ToString());
                    measureUnitExists = measureUnitBLL.checkMeasureUnitExistence(partBySupplier.Dimension2.First.Length.First);
                    if (!measureUnitExists)
                    {
                        measureUnitBLL.createMeasureUnit("en-US", partBySupplier.Dimension2.First.Length.First);
                    }
                }
                catch { }

                Catalogo objCatalogoByValue;
                bool errorCatalogoByValue = false;

                #region Pais
                // Country is required and is matched by ISO code against StringVar3 of the
                // countries domain.
                Catalogo objParametroBusqueda = new Catalogo();
                IList<Catalogo> lstCatalogo = new List<Catalogo>();
                CatalogoBLL CatalogoBLL = new CatalogoBLL(this.li);

                objParametroBusqueda.IdDominio = (int)Objects.Dominio.Paises;
                objParametroBusqueda.StringVar3 = partBySupplier.ISOCountry.First.Value;

                lstCatalogo = CatalogoBLL.SelectCatalogoAll(objParametroBusqueda);
                // With no match the message is appended to the in-memory log, and written to the
                // web-service log only when IdLogWebService is positive; the method then returns
                // true without saving.
                if (lstCatalogo.Count <= 0)
                {
                    log.LogText.Append().Value = Resources.LogMessages.InvalidISOCountry;
                    errorCatalogoByValue = true;

                    if (IdLogWebService > 0)
                        WebServiceClass.RegisterLog(li, IdLogWebService, partBySupplier.Node, Resources.LogMessages.InvalidISOCountry, WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, partBySupplier.Node));
                    return errorCatalogoByValue;
                }
                // When several catalog entries share the ISO code, the first one wins.
                objPartsXSupplier.Pais = lstCatalogo[0].IdCatalogo;

                #endregion
                objPartsXSupplier.Description = partBySupplier.Description2.First.Value;

                #region CUM

                // CUM is optional; when it is present it is matched by name in the CUM domain, and
                // the CUM text comes from StringVar2 of the match.
                if (partBySupplier.CUM.Exists)
                {
                    lstCatalogo = new List<Catalogo>();
                    objParametroBusqueda = new Catalogo();
                    CatalogoBLL = new CatalogoBLL(this.li);

                    objParametroBusqueda.IdDominio = (int)Objects.Dominio.CUM;
                    objParametroBusqueda.Name = partBySupplier.CUM.First.Name.Value;

                    lstCatalogo = CatalogoBLL.SelectCatalogoAll(objParametroBusqueda);
                    if (lstCatalogo.Count > 0)
                    {
                        objPartsXSupplier.CUM = lstCatalogo[0].StringVar2;
                        objPartsXSupplier.IdUMC = lstCatalogo[0].IdCatalogo; 
                    }
                    else
                    {
                        // An unknown unit is inserted and then searched again with the same
                        // criteria to get its new id; in this branch the CUM text is left unset.
                        objCatalogoByValue = new Catalogo();
                        objCatalogoByValue.IdDominio = (int)Objects.Dominio.CUM;
                        objCatalogoByValue.Culture = "en-US";
                        objCatalogoByValue.Name = partBySupplier.CUM.First.Name.Value;
                       
                        if (partBySupplier.CUM.First.ISOCode.Exists())
                            objCatalogoByValue.StringVar3 = partBySupplier.CUM.First.ISOCode.Value;
                        objCatalogoByValue.StringVar4 = partBySupplier.CUM.First.Type2.Value;
                        CatalogoBLL.InsertCatalogo(objCatalogoByValue);

                        lstCatalogo = CatalogoBLL.SelectCatalogoAll(objParametroBusqueda);
                        if (lstCatalogo.Count > 0)
                            objPartsXSupplier.IdUMC = lstCatalogo[0].IdCatalogo;
                    }
                }
                #endregion

                #region IdMethodOfValuation
                // The valuation method is required and is matched by StringVar3; a miss is logged
                // and ends the method with true, as in the country check.
                lstCatalogo = new List<Catalogo>();
                objParametroBusqueda = new Catalogo();
                CatalogoBLL = new CatalogoBLL(this.li);

                objParametroBusqueda.IdDominio = (int)Objects.Dominio.MetodosValoracion;
                objParametroBusqueda.StringVar3 = partBySupplier.MethodOfValuation2.First.Value;

                lstCatalogo = CatalogoBLL.SelectCatalogoAll(objParametroBusqueda);
                if (lstCatalogo.Count > 0)
                    objPartsXSupplier.IdMethodOfValuation = lstCatalogo[0].IdCatalogo;
                else
                {
                    log.LogText.Append().Value = Resources.LogMessages.InvalidValorationMethod;
                    errorCatalogoByValue = true;
                    if (IdLogWebService > 0)
                        WebServiceClass.RegisterLog(li, IdLogWebService, partBySupplier.Node, Resources.LogMessages.InvalidValorationMethod, WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, partBySupplier.Node));
                    return errorCatalogoByValue;
                }
                #endregion

                #region Weight

                // Any exception in the weight block, such as a missing or non-numeric weight, is
                // swallowed, and the rest of the record is still processed.
                try
                {
                    objPartsXSupplier.Weight = float.Parse(partBySupplier.Weight.First.Quantity.Value.ToString());

                    lstCatalogo = new List<Catalogo>();
                    objParametroBusqueda = new Catalogo();
                    CatalogoBLL = new CatalogoBLL(this.li);

                    objParametroBusqueda.IdDominio = (int)Objects.Dominio.CUM;
                    objParametroBusqueda.Name = partBySupplier.Weight.First.MeasureUnit2.First.Name.Value;

                    lstCatalogo = CatalogoBLL.SelectCatalogoAll(objParametroBusqueda);
                    // A weight unit not yet in the CUM domain is inserted with the parsed weight
                    // as text in StringVar2; the unit itself is not stored on the part-supplier
                    // record.
                    if (lstCatalogo.Count <= 0)
                    {
                        objCatalogoByValue = new Catalogo();
                        objCatalogoByValue.IdDominio = (int)Objects.Dominio.CUM;
                        objCatalogoByValue.Culture = "en-US";
                        objCatalogoByValue.Name = partBySupplier.Weight.First.MeasureUnit2.First.Name.Value;
                        
                        if (partBySupplier.Weight.First.MeasureUnit2.First.ISOCode.Exists())
                            objCatalogoByValue.StringVar3 = partBySupplier.Weight.First.MeasureUnit2.First.ISOCode.Value;
                        objCatalogoByValue.StringVar4 = partBySupplier.Weight.First.MeasureUnit2.First.Type2.Value;
                        objCatalogoByValue.StringVar2 = objPartsXSupplier.Weight.ToString();
                        CatalogoBLL.InsertCatalogo(objCatalogoByValue);
                    }
                }
                catch { }
                #endregion

                IList<User> lstUser = new List<User>();
                UserBLL objUserBLL = new UserBLL(li);
                UserFinder objUserParam = new UserFinder();
                string newUserLogin = string.Empty;
                string newUserName = string.Empty;

                #region IdPlanner
                // Planner and buyer are matched by email, and the first user found gives the
                // login.
                objUserParam.Email = partBySupplier.PlannerUserName.First.eMail.Value;
                lstUser = objUserBLL.SelectUserByEmail(objUserParam);
				if (lstUser.Count>0)
					objPartsXSupplier.IdPlanner = lstUser[0].Login;
				else
				{
					// With no user for the email, a new user is created from first and last name
					// and its login is used; an empty email leaves IdPlanner unset.
					if (!String.IsNullOrEmpty(partBySupplier.PlannerUserName.First.eMail.Value))
					{
						newUserName = partBySupplier.PlannerUserName.First.FirstName.Value + " " + partBySupplier.PlannerUserName.First.LastName.Value;
						newUserLogin = objUserBLL.createUser(partBySupplier.PlannerUserName.First.eMail.Value, newUserName, idCompany, true, true, "");
					    objPartsXSupplier.IdPlanner = newUserLogin;
					}
				}
                #endregion

                #region IdBuyer
                lstUser = new List<User>();
                objUserBLL = new UserBLL(li);
                objUserParam = new UserFinder();

                objUserParam.Email = partBySupplier.BuyerUserName.First.eMail.Value;
                lstUser = objUserBLL.SelectUserByEmail(objUserParam);
                if (lstUser.Count > 0)
                    objPartsXSupplier.BuyerLogin = lstUser[0].Login;
				else 
				{
					// This works as for the planner, except that an empty email falls back to the
					// default buyer from settings, so BuyerLogin is assigned in every branch.
					if (!String.IsNullOrEmpty(partBySupplier.BuyerUserName.First.eMail.Value))
					{
						newUserName = partBySupplier.BuyerUserName.First.FirstName.Value + " " + partBySupplier.BuyerUserName.First.LastName.Value;
						newUserLogin = objUserBLL.createUser(partBySupplier.BuyerUserName.First.eMail.Value, newUserName, idCompany, true, true, "");
					    objPartsXSupplier.BuyerLogin = newUserLogin;
					}
					else
					{
						objPartsXSupplier.BuyerLogin = this.DefaultBuyerFromSettings();
					}
				}
                #endregion
                // Missing dedicated, transit and handling times default to zero, while percentage,
                // tolerance and notification days below keep their prior values when absent.
                if (partBySupplier.DedicatedTime.Exists)
                    objPartsXSupplier.DedicatedTime = partBySupplier.DedicatedTime.First.Value;
                else
                    objPartsXSupplier.DedicatedTime = decimal.Parse("0.0");

                if (partBySupplier.TransitTime.Exists)
                    objPartsXSupplier.TransitTime = partBySupplier.TransitTime.First.Value;
                else
                    objPartsXSupplier.TransitTime = decimal.Parse("0.0");

                if (partBySupplier.HandlingTime.Exists)
                    objPartsXSupplier.HandlingTime = partBySupplier.HandlingTime.First.Value;
                else
                    objPartsXSupplier.HandlingTime = decimal.Parse("0.0");

                if (partBySupplier.AssignedPercentage.Exists)
                    objPartsXSupplier.Porcentaje = partBySupplier.AssignedPercentage.First.Value;

                if (partBySupplier.Tolerance.Exists)
                    objPartsXSupplier.Tolerance = partBySupplier.Tolerance.First.Value;

                if (partBySupplier.ShipingAdvice.Exists)
                    objPartsXSupplier.DaysNotification = partBySupplier.ShipingAdvice.First.Value;

                #region TransportType
                // The transport type is optional, but a name with no catalog entry is logged and
                // ends the method with true.
                if (partBySupplier.TransportType2.Exists)
                {
                    objParametroBusqueda = new Catalogo();
                    lstCatalogo = new List<Catalogo>();
                    CatalogoBLL = new CatalogoBLL(this.li);

                    objParametroBusqueda.IdDominio = (int)Objects.Dominio.TiposTransporte;
                    objParametroBusqueda.Name = partBySupplier.TransportType2.First.Value;

                    lstCatalogo = CatalogoBLL.SelectCatalogoAll(objParametroBusqueda);
                    if (lstCatalogo.Count > 0)
                        objPartsXSupplier.TransportType = lstCatalogo[0].IdCatalogo;
                    else
                    {
                        log.LogText.Append().Value = Resources.LogMessages.InvalidTypeTransport;
                        errorCatalogoByValue = true;
                        if (IdLogWebService > 0)
                            WebServiceClass.RegisterLog(li, IdLogWebService, partBySupplier.Node, Resources.LogMessages.InvalidTypeTransport, WebServiceClass.GetDocumentNumber(WebServiceType.PartsModels, partBySupplier.Node));
                        return errorCatalogoByValue;
                    }
                }
                #endregion

                #region EquipmentType
                if (partBySupplier.EquipmentType.Exists)
                {
                    objParametroBusqueda = new Catalogo();
                    lstCatalogo = new List<Catalogo>();
                    CatalogoBLL = new CatalogoBLL(this.li);

                    objParametroBusqueda.IdDominio = (int)Objects.Dominio.EquiposTransportacion;
                    objParametroBusqueda.Name = partBySupplier.EquipmentType.First.Name.First.Value;

                    lstCatalogo = CatalogoBLL.SelectCatalogoAll(objParametroBusqueda);
                    if (lstCatalogo.Count > 0)
                        objPartsXSupplier.IdEquipment = lstCatalogo[0].IdCatalogo;
                    else
                    {
                        // An unknown equipment type is passed to createEquipment, and IdEquipment
                        // is not assigned in this branch.
                        createEquipment(partBySupplier.EquipmentType.First, log, IdLogWebService);
                    }
                }
                #endregion

                #region Default Carrier
                if (partBySupplier.DefaultCarrier.Exists)
                {
                    Entidad objMakerAndVendor = new Entidad();
                    // The carrier is looked up like a supplier, by its company number within the
                    // part's company; a null result or an id of -1 leaves IdCarrier unset.
                    objMakerAndVendor = objEntidadesBLL.SelectSupplier(partBySupplier.DefaultCarrier.First.CompanyNumber.Value, partBySupplier.CompanyNumber.First.Value);

                    if (objMakerAndVendor != null && objMakerAndVendor.IdEntidad != -1)
                        objPartsXSupplier.IdCarrier = objMakerAndVendor.IdEntidad;
                }
                #endregion

                #region Default Carrier Expiration
                // The optional expiration dates and the optional text fields that follow are
                // copied only when their elements exist.
                if (partBySupplier.DefaultCarrierExpiration.Exists)
                    objPartsXSupplier.ExpirationCarrier = partBySupplier.DefaultCarrierExpiration.First.Value.Value;
                #endregion

                #region Default Custom Broker Expiration
                if(partBySupplier.DefaultCustomBrokerExpiration.Exists)
                    objPartsXSupplier.CustomBrokerExpiration = partBySupplier.DefaultCustomBrokerExpiration.First.Value.Value;
                #endregion

                #region SOLMEREN
                if(partBySupplier.SOLMERENCode.Exists)
                    objPartsXSupplier.SOLMERENCode = partBySupplier.SOLMERENCode.First.Value;
                #endregion

                #region Rev
                if (partBySupplier.Rev.Exists)
                    objPartsXSupplier.Rev = partBySupplier.Rev.First.Value;
                #endregion

                #region Status
                if (partBySupplier.Status.Exists)
                    objPartsXSupplier.Status = partBySupplier.Status.First.Value;
                #endregion

                #region SupplierData
                if (partBySupplier.ExtraSupplierData.Exists)
                    objPartsXSupplier.SupplierData = partBySupplier.ExtraSupplierData.First.Value;
                #endregion

                try
                {                   
                    // creacion comes from the existence check above, so a pair found earlier is
                    // updated and a new one is inserted.
                    if (creacion)
                    {
                        objPartsXSupplierBLL.Insert(objPartsXSupplier);
                    }
                    else
                    {
                        objPartsXSupplierBLL.UpdatePartSupplier(objPartsXSupplier);
                    }
                }
                catch (SqlException ex)
                {
                    // Only SQL error number 44445 is written to the error log, reported to the
                    // SupportEMail address from app settings and wrapped in
                    // SupplyTrackUnhandledException; other SQL errors are rethrown, and other
                    // exception types pass through uncaught.
                    if (ex.Number.Equals(44445))
                    {
                        new ErrorLogBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).SendNotification(ErrorLogBLL.InsertErrorLog(ex, SupplyTrack.Objects.LoginInfo.CurrentLoginInfo), ConfigurationSettings.AppSettings["SupportEMail"]);
                        throw new SupplyTrackUnhandledException(Resources.Errors.UnknownError, ex);
                    }
                    else
                        throw ex;
                }
            }

            // This line is reached only when no catalog check ended the method early, and error is
            // true here only when the part or supplier check failed.
            return error;
        }
        #endregion
        /// <summary>
        /// Queries through a fresh DAL that is not given the mapper, unlike
        /// SelectLogisticPurchaseOrderWS, and passes the finder on unchanged.
        /// </summary>
        public IList<OrdenCompra> SelectAllPurchaseOrderByNumber(OrdenCompraFinder param)
        {
            SupplyTrack.DAL.OrdenCompraDAL od = new SupplyTrack.DAL.OrdenCompraDAL();
            return od.SelectAllPurchaseOrderByNumber(param);
        }

        /// <summary>
        /// Reads raw purchase order XML and applies its blocking flags: the order header is blocked
        /// when its status is H, and each material item's detail is blocked or unblocked to match
        /// its Blocked element.
        /// </summary>
        public ResultObjects UpdateLicenseRequirements(System.Xml.XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            SupplyTrack.Objects.ResultObjects result = new SupplyTrack.Objects.ResultObjects();

            // The copy is taken before any processing and returned in the result; nothing in this
            // method changes either document.
            XmlDocument xmlUnblockedExportLicenses = new XmlDocument();
            xmlUnblockedExportLicenses.LoadXml(xmlDoc.InnerXml);

            OperationDataBLL operationDataBLL = new OperationDataBLL(objLoginInfo);
            OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(objLoginInfo);
            //variables
            string strPartNumber = string.Empty;
            string strComments = string.Empty;
            int intIdOrderDetail = -1;
            string strOrderNumber = string.Empty;
            string strCompanyNumberGlobal = string.Empty;
            string strHeaderStatus = string.Empty;
            System.Xml.XmlNode xmlOrderNumber = null;
            System.Xml.XmlNode xmlCompanyNumber = null;
            int intIdCompany = -1;
            int intIdOrder = -1;
            bool isHeaderBlocked = false;


            //PurchaseOrderHeader
            xmlOrderNumber = xmlDoc.SelectSingleNode("descendant::OrderNumber");
            xmlCompanyNumber = xmlDoc.SelectSingleNode("descendant::Company");

            if (xmlOrderNumber != null && xmlCompanyNumber != null)
            {
                string strCompanyNumber = string.Empty;
                string strOrderNumberPO = xmlOrderNumber.HasChildNodes ? xmlOrderNumber.FirstChild.Value : string.Empty;
                // The company number is read from the CompanyNumber attribute, which must exist or
                // reading Value throws.
                strCompanyNumber = xmlCompanyNumber.Attributes["CompanyNumber"].Value;
                intIdCompany = WebServiceValidation.ValidCompany(strCompanyNumber);

                if (intIdCompany > 0)
                {
                    OrdenCompraFinder ordenCompraFinder = new OrdenCompraFinder()
                    {
                        IdCompania = intIdCompany,
                        NumeroOrden = strOrderNumberPO
                    };
                    // The order is looked up by company and number, and the first match's id is
                    // used for every header step.
                    IList<OrdenCompra> listPurchaseOrders = SelectOrdenCompraByCompany(ordenCompraFinder);
                    if (listPurchaseOrders.Count > 0)
                    {
                        intIdOrder = listPurchaseOrders[0].IdOrden;
                        // Compra decides which status element is read: expHeaderStatus when true,
                        // impHeaderStatus otherwise.
                        if (listPurchaseOrders[0].Compra)
                        {
                            //<expHeaderStatus v="H"/>
                            System.Xml.XmlNode xmlExpHeaderStatus = xmlDoc.SelectSingleNode("descendant::expHeaderStatus");
                            if (xmlExpHeaderStatus != null)
                            {
                                // The status is the element's first child node value, that is its
                                // text content, and it is compared with "H" exactly.
                                strHeaderStatus = xmlExpHeaderStatus.HasChildNodes ? xmlExpHeaderStatus.FirstChild.Value : string.Empty;
                                if (strHeaderStatus == "H")
                                {
                                    // The header is blocked only if it is not already blocked, and
                                    // isHeaderBlocked records that this call did the blocking.
                                    if (!operationDataBLL.IsBlockedOrder(intIdOrder))
                                    {
                                        operationDataBLL.BlockOrderHeader(intIdOrder, string.Empty);
                                        isHeaderBlocked = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //<impHeaderStatus v="H"/> get value
                            System.Xml.XmlNode xmlImpHeaderStatus = xmlDoc.SelectSingleNode("descendant::impHeaderStatus");
                            if (xmlImpHeaderStatus != null)
                            {
                                strHeaderStatus = xmlImpHeaderStatus.HasChildNodes ? xmlImpHeaderStatus.FirstChild.Value : string.Empty;
                                if (strHeaderStatus == "H")
                                {
                                    if (!operationDataBLL.IsBlockedOrder(intIdOrder))
                                    {
                                        operationDataBLL.BlockOrderHeader(intIdOrder, string.Empty);
                                        isHeaderBlocked = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }


            //PurchaseOrderHeader//MaterialItems//MaterialItem
            System.Xml.XmlNode xmlMaterialItems = xmlDoc.SelectSingleNode("descendant::MaterialItems");
            if (xmlMaterialItems != null)
            {
                // Company and CompanyPartNumber are again the first in the whole document, so
                // every item below is matched with the same part number and company; both must
                // exist, since they are read before the try.
                System.Xml.XmlNode xmlCompany = xmlDoc.SelectSingleNode("descendant::Company");
                System.Xml.XmlNode xmlCompanyPartNumber = xmlDoc.SelectSingleNode("descendant::CompanyPartNumber");
                System.Xml.XmlNodeList listXmlMaterialItem = xmlMaterialItems.SelectNodes("descendant::MaterialItem");
                // The company number here is the first attribute of Company, used only when
                // Company has child nodes; otherwise it is an empty string.
                strCompanyNumberGlobal = xmlCompany.HasChildNodes ? xmlCompany.Attributes[0].Value : string.Empty;
                strPartNumber = xmlCompanyPartNumber.HasChildNodes ? xmlCompanyPartNumber.FirstChild.Value : string.Empty;
                try
                {
                    foreach (System.Xml.XmlNode xmlMaterialItem in listXmlMaterialItem)
                    {
                        // Each item's own OrderNumber is used for the detail lookup, and the
                        // item's Comments text becomes the block reason.
                        xmlOrderNumber = xmlMaterialItem.SelectSingleNode("descendant::OrderNumber");
                        System.Xml.XmlNode xmlOrderComments = xmlMaterialItem.SelectSingleNode("descendant::Comments");
                        strOrderNumber = xmlOrderNumber.HasChildNodes ? xmlOrderNumber.FirstChild.Value : string.Empty;
                        strComments = xmlOrderComments != null ? xmlOrderComments.InnerText : string.Empty;

                        intIdOrderDetail = ordenDetalleBLL.SelectIdOrderDetailByItemAndOrdernumber(strPartNumber, strOrderNumber, strCompanyNumberGlobal);
                        System.Xml.XmlNode xmlMaterialItemBlocked = xmlMaterialItem.SelectSingleNode("descendant::Blocked");
                        // An item counts as blocked only when its Blocked element exists and its
                        // text is exactly "1"; any other text, an empty element or no element
                        // means unblocked.
                        bool xmlBlocked = (xmlMaterialItemBlocked != null && xmlMaterialItemBlocked.InnerText != string.Empty) ? xmlMaterialItemBlocked.InnerText == "1" ? true : false : false;
                        // The only case skipped is an item marked blocked whose detail is already
                        // blocked. A blocked item is blocked with its comments, an unblocked item
                        // whose detail is blocked is unblocked, and an unblocked item that is not
                        // blocked is left alone.
                        if (!xmlBlocked || !operationDataBLL.IsBlockedOrderDetail(intIdOrderDetail))
                        {
                            if (xmlBlocked)
                            {
                                operationDataBLL.BlockOrderDetail(intIdOrderDetail, strComments);
                            }
                            else
                            {
                                if (operationDataBLL.IsBlockedOrderDetail(intIdOrderDetail))
                                {
                                    operationDataBLL.UnblockOrderDetail(intIdOrderDetail);

                                    // The object is built with the detail id and disposed at once
                                    // by the using block, so whatever it does happens during
                                    // construction or disposal.
                                    using (PurchaseOrderDetailUnblockedExportLicenses p = new PurchaseOrderDetailUnblockedExportLicenses()
                                    {
                                        IdPurchaseOrderDetail = intIdOrderDetail
                                    })
                                    { }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message names the order number being processed at the time of the
                    // failure, and a validation exception's message is appended on a new line;
                    // details handled before the failure keep their changes.
                    SupplyTrackUnhandledException unhandeled = new SupplyTrackUnhandledException(Resources.LogMessages.WS_UnhandledExceptionOrderResponse.Replace("#ORDERNUMBER#", strOrderNumber) + (ex is SupplyTrackValidationException ? '\n' + ex.Message : string.Empty), ex);
                    ErrorLogBLL.InsertErrorLog(unhandeled, objLoginInfo);
                    throw unhandeled;
                }
            }

            // When this call blocked the header, every detail of the order gets a
            // blocked-export-licenses object, created and disposed at once as in the unblock case.
            if (isHeaderBlocked)
            {
                OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder() { IdOrden = intIdOrder };
                IList<OrdenDetalle> listOrderDetails = ordenDetalleBLL.Select(ordenDetalleFinder);
                foreach (OrdenDetalle item in listOrderDetails)
                {
                    using (PurchaseOrderDetailBlockedExportLicenses o = new PurchaseOrderDetailBlockedExportLicenses()
                    {
                        IdPurchaseOrderDetail = item.IdPartesXOrdenCompra
                    })
                    { }
                }
            }

            // The result carries the unchanged copy taken at the start.
            result.XMLDoc = xmlUnblockedExportLicenses;
            return result;
        }



    }//class
}
