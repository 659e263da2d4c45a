/*
 * Turns an incoming invoice XML into stored records. It resolves each invoice detail's part id
 * from its order items and links details to order details. It also finds or creates the seller's
 * user, registers a pending discharge for a finished sale invoice, and rebuilds container and seal
 * records from the header's Instructions. Most steps build a BLL or finder from the shared
 * objLoginInfo field, so the login it holds is what those calls receive, and IdCompany scopes the
 * order-detail lookups. Part and order mismatches are raised as SupplyTrackValidationException
 * with LogMessages text, while getUser reports through a log document passed by ref and returns an
 * empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;
using System.Net.Mail;
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.Objects.Interfaces;
using Brimelor.LogicUV.LogicComprobanteImpresionBLL;
using SupplyTrack.Resources;
using System.Web.Services.Description;

namespace SupplyTrack.Servicios
{
    public partial class InvoiceDelivery : System.Web.Services.WebService
    {
        /// <summary>
        /// Shared login passed to the BLL objects created below; methods that copy it into a local
        /// variable read this same instance.
        /// </summary>
        LoginInfo objLoginInfo = new LoginInfo();
        Boolean bandLog = false;//Bandera para procesar la factura y despues guardar el resutado en el log
        Boolean bandError = false; //Bandera para no mandar un log si ok es false
        Boolean ok = true;//bandera para si mandar correo o no en el envento
        /// <summary>
        /// Company that scopes the order-detail lookup in RelacionaDetalleFacturaOrdenCompra; it
        /// holds 0 until something assigns it.
        /// </summary>
        int IdCompany = 0;//Id de la compañia a procesar para mandar el eMail

        //variables necesarias para generar los correos de envento
        string Title = "Title";
        string Subject = "Subject";
        string Body = "Body";

        protected int g_idCompany = -1;
        /// <summary>
        /// Static, so one counter is shared by every instance of the service rather than kept per
        /// request.
        /// </summary>
        private static int CountOfThreads = 0;

        /// <summary>
        /// Se relacionan los detalles de los comprobantes a sus ordenes de compra
        /// </summary>
        /// <param name="Orders">Ordenes de compra referenciadas por el detalle</param>
        /// <param name="idDetaleFactura">Id del detalle a relacionar</param>
        private void RelacionaDetalleFacturaOrdenCompra(XElement Orders, int idDetaleFactura, decimal total)
        {
            // Links one invoice detail to the order detail named by each of its OrderItem
            // children, giving every link the same total. Order items whose detail is not found
            // are skipped without error. Item is read with int.Parse, so a missing or non-numeric
            // Item attribute throws.
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
            IEnumerable<XElement> OrderItems = Orders.Elements("OrderItem");

            OrdenDetalleBLL objOrdenDetalleCompraBLL = new OrdenDetalleBLL(objLoginInfo);
            OrdenDetalleFinder objOrdenDetalleFinderCompra = new OrdenDetalleFinder();
            OrdenDetalle objOrdenDetalleCompra = new OrdenDetalle();

            foreach (XElement order in OrderItems)
            {
                // One finder object serves every iteration; all three of its fields are
                // overwritten here, so no value from the previous order item reaches the next
                // lookup.
                objOrdenDetalleFinderCompra.NumeroOrden = WebServiceValidation.cleanCharByLeft(order.Attribute("OrderNumber").Value, '0');
                objOrdenDetalleFinderCompra.Item = int.Parse(order.Attribute("Item").Value);
                objOrdenDetalleFinderCompra.IdCompania = IdCompany;
                objOrdenDetalleCompra = objOrdenDetalleCompraBLL.SelectIdOrderDetailByItemAndOrdernumber(objOrdenDetalleFinderCompra);
                // Casting to Generic makes the null test use whatever equality operators Generic
                // defines.
                if ((Generic)objOrdenDetalleCompra != null)
                    objFacturaCompraBLL.InsertRelationPurchaseOrderDetail(idDetaleFactura, objOrdenDetalleCompra.IdPartesXOrdenCompra,
                        total, -1, -1, false);
            }
        }        

        /// <summary>
        /// Returns the part id for one invoice detail. With order items, each item must resolve to
        /// a part on its order, or the SO or PO message is thrown depending on compra, and the
        /// supplier part for MaterialNumber must match it. With no order items, the part is looked
        /// up by number and, when exactly one part model matches, linked to the supplier before the
        /// supplier part is read. A path that ends without a part id throws PartNumberNotFound.
        /// </summary>
        private int? getIdParteBydetailFactura(XElement detail, int IdCompania, int IdProveedor, bool compra)
        {
            int? idParteDetalleFactura = null;
            int? idParteOrden = null;
            int? idPartetmp = null;
            string NumeroParte = detail.Attribute("MaterialNumber").Value;
            // When the detail has an Orders element with no OrderItem children, the sequence is
            // empty and the fallback branch below runs instead of the loop.
            IEnumerable<XElement> Insoices = detail.Element("Orders").Elements("OrderItem");

            OrdenCompraBLL objOrdenCompraBLL = new OrdenCompraBLL(objLoginInfo);
            OrdenCompraFinder objOrdenCompraFinder = new OrdenCompraFinder();
            //Se realiza la validacion para ver si el numero de parte actual esta ligado a la(s) orden(es) de compra del detalle
            foreach (XElement order in Insoices)
            {
                // The order number and item are read the same way as in
                // RelacionaDetalleFacturaOrdenCompra; this lookup also filters by supplier,
                // company, purchase flag and supplier part number.
                objOrdenCompraFinder.NumeroOrden = WebServiceValidation.cleanCharByLeft(order.Attribute("OrderNumber").Value, '0');
                objOrdenCompraFinder.Item = int.Parse(order.Attribute("Item").Value);
                objOrdenCompraFinder.IdProveedor = IdProveedor;
                objOrdenCompraFinder.IdCompania = IdCompania;
                objOrdenCompraFinder.Compra = compra;
                // Saves the order part id found for the previous order item before this item's
                // lookup replaces it; on the first item it is null.
                idPartetmp = idParteOrden;
                objOrdenCompraFinder.NumeroParteProveedor = NumeroParte;
                idParteOrden = objOrdenCompraBLL.SelectIdMaterialByOrdenCompra(objOrdenCompraFinder);
                // Valida si no se encontro el materia por numero de orden e item
                if (idParteOrden == null)
                {
                    if (!compra)
                        throw new SupplyTrackValidationException(LogMessages.UnlinkedItemToSOInvoiceNotCreated
                                    .Replace("#ITEMNUMBER#", order.Attribute("Item").Value)
                                    .Replace("#SONUMBER#", order.Attribute("OrderNumber").Value));
                    else
                        throw new SupplyTrackValidationException(LogMessages.UnlinkedItemToPOInvoiceNotCreated
                                    .Replace("#ITEMNUMBER#", order.Attribute("Item").Value)
                                    .Replace("#PONUMBER#", order.Attribute("OrderNumber").Value));
                }
                //Si no esta ligado el numero de parte con la orden de compra, se manda a excepcion

                //Se obtiene el idParte
                ParteModeloFinder objParteModeloFinder = new ParteModeloFinder();
                ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(objLoginInfo);
                ParteModelo SuppPart = new ParteModelo();

                objParteModeloFinder.NumeroParteCompania = NumeroParte;
                objParteModeloFinder.IdCompania = IdCompania;
                objParteModeloFinder.IdProveedor = IdProveedor;
                if (compra)
                {
                    // Tipo picks which part model is looked up: 'P' when compra is true, 'M'
                    // otherwise; the fallback branch below makes the same choice.
                    objParteModeloFinder.Tipo = 'P';
                }
                else
                {
                    objParteModeloFinder.Tipo = 'M';
                }
                SuppPart = objParteModeloBLL.SelectIdPartModelXSupplier(objParteModeloFinder);

                // Se obtiene el part supplier y se compara que no sea diferente al idPaprte de la orden
                if ((Generic)SuppPart != null)
                {
                    idParteDetalleFactura = SuppPart.IdParte;
                    // Example: MaterialNumber maps to supplier part 10 but order 4500 item 1 holds
                    // part 12, so this throws PartNotRelatedOrder with the part number and 4500
                    // filled in.
                    if (idParteDetalleFactura != idParteOrden)
                    {
                        throw new SupplyTrackValidationException(LogMessages.PartNotRelatedOrder.Replace("{0}", NumeroParte).Replace("{1}", order.Attribute("OrderNumber").Value));
                    }
                }
                // se valida que el idparte seteado para todos los items sea el mismo
                if (idPartetmp == null)
                {
                    // idPartetmp is null only on the first order item, whose part id becomes the
                    // reference; on later items it holds the previous item's order part id, and a
                    // mismatch with the current part id throws a bare Exception with no message.
                    idPartetmp = idParteDetalleFactura;
                }
                else if (idPartetmp != idParteDetalleFactura)
                {
                    throw new Exception();
                }
            }
            //Si no se encontraron ordenes-items ligados al detalle de factura, se toma el Idparte del material por cve cliente proveedor
            if (Insoices.Count() == 0)
            {
                //Se obtiene el idParte
                ParteModeloFinder objParteModeloFinder = new ParteModeloFinder();
                // Reached only when Orders has no OrderItem children, so the part must come from
                // the material number alone.
                ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(objLoginInfo);
                ParteModelo SuppPart = new ParteModelo();

                objParteModeloFinder.NumeroParteCompania = NumeroParte;
                objParteModeloFinder.IdCompania = IdCompania;
                objParteModeloFinder.IdProveedor = IdProveedor;
                if (compra)
                {
                    objParteModeloFinder.Tipo = 'P';
                }
                else
                {
                    objParteModeloFinder.Tipo = 'M';
                }

                CatalogoBLL catalogoBll = new CatalogoBLL(objLoginInfo);
                OrdenDetalle ordenDetalle = new OrdenDetalle();
                Catalogo catalago = new Catalogo();

                // Al no encontrar orden-item exactas se busca el material
                IList<ParteModelo> partModel = objParteModeloBLL.SelectPartModelNumberAlreadyExists(NumeroParte, IdCompania, objParteModeloFinder.Tipo);
                // Only a single unambiguous part model is linked to the supplier; zero or several
                // matches skip the link and leave the result to the supplier lookup that follows.
                if (partModel != null && partModel.Count == 1)
                {
                    string unitMeasurement = detail.Attribute("UnitOfMeasurement").Value;
                    catalago.Name = unitMeasurement;
                    // The unit of measurement is resolved by name inside catalogue domain 15; an
                    // unknown name is inserted as a new entry with the same text in every name and
                    // description field, and the new id is used.
                    catalago.IdDominio = 15;
                    Catalogo cat = catalogoBll.SelectCatalogoByNameAndDominio(catalago);

                    if ((Generic)cat == null)
                    {
                        catalago.Nombre = unitMeasurement;
                        catalago.Descripcion = unitMeasurement;
                        catalago.Description = unitMeasurement;

                        int idCatalago = catalogoBll.InsertGenericCatalogo(catalago);
                        ordenDetalle.IdUMC = idCatalago;
                    }
                    else
                    {
                        ordenDetalle.IdUMC = cat.IdCatalogo;
                    }

                    ordenDetalle.IdParte = partModel[0].IdParte;
                    ordenDetalle.NumeroParteXProveedor = NumeroParte;
                    try
                    {
                        // The part is registered for the supplier with the literal type "P"
                        // whatever compra is; an unhandled-exception failure here becomes
                        // PartNotRelatedOrder with the detail element as the second placeholder.
                        WebServiceValidation.addPartXSuppler(ordenDetalle.IdParte
                            , ordenDetalle.IdUMC
                            , IdProveedor
                            , ordenDetalle.NumeroParteXProveedor
                            , "P");
                    }
                    catch (SupplyTrackUnhandledException)
                    {
                        throw new SupplyTrackValidationException(StringHelper.Replace(LogMessages.PartNotRelatedOrder.Replace("{0}", NumeroParte), "{1}", detail));
                    }
                }
                // Queried again after the link may have been added, so a part linked just above is
                // found here.
                SuppPart = objParteModeloBLL.SelectIdPartModelXSupplier(objParteModeloFinder);
                if ((Generic)SuppPart != null)
                {
                    idParteDetalleFactura = SuppPart.IdParte;
                }
            }
            // Both branches end here; a null id throws, so the return below always hands back a
            // value.
            if (!idParteDetalleFactura.HasValue)
                throw new SupplyTrackValidationException(string.Format(LogMessages.PartNumberNotFound.Replace("{0}", NumeroParte)));

            return !idParteDetalleFactura.HasValue ? -1 : idParteDetalleFactura;
        }

        /// <summary>
        /// Delegates to FacturaBLL with a finder built from the delivery number, material type,
        /// purchase flag and company.
        /// </summary>
        private bool ExistsInvoiveGenerated(string documentReference, int idTipoMaterial, bool compra, int idCompania)
        {
            FacturaBLL oFacturaBLL = new FacturaBLL(objLoginInfo);
            FacturaFinder facturaFinder = new FacturaFinder();
            facturaFinder.DeliveryNumber = documentReference;
            facturaFinder.IdTipoMaterial = idTipoMaterial;
            facturaFinder.Compra = compra;
            facturaFinder.IdCompania = idCompania;
            return oFacturaBLL.ExistsInvoiveGenerated(facturaFinder);
        }

        /// <summary>
        /// Obtiene el usuario de ligado al vendedor del comprobante o crea un nuevo usuario
        /// </summary>
        /// <param name="Email">Email del vendedor</param>
        /// <returns> Id usuario</returns>
        private string getUser(string Email, ref XDocument Log, string controlNumber)
        {
            // Exactly one account with the email returns its login. No match creates a new user
            // when the email is valid. An invalid email, a failed insert or several matches each
            // write a log entry and return an empty string, so callers have to test for empty.
            string User = string.Empty;
            IList<User> objUser;
            UserBLL objUserBLL = new UserBLL(objLoginInfo);
            UserFinder objUserFinder = new UserFinder();
            objUserFinder.Email = Email;
            objUser = objUserBLL.SelectUserByEmail(objUserFinder);
            if (objUser.Count == 0)
            {
                if (!isValidEmail(Email))
                {
                    // Log is passed by ref because AddLogText and AddResultText return the
                    // document, which is assigned back so the caller sees the new entry.
                    Log = AddLogText(Log, LogMessages.InvalidSellerEmail, controlNumber);
                    return User;
                }
                string LoginGen = UserBLL.GenerateLogin();
                // A random password is generated from the new login and salted with the result of
                // CreateSalt(5); only the hash is passed to the stored procedure.
                string passwordgen = MELTEMEX.SupplyTrack.Clases.clsAcceso.GenerarPasswordAleatorio(LoginGen);
                String passwordSalt = SupplyTrack.Tools.PasswordTool.CreateSalt(5);
                string passwordHashed = SupplyTrack.Tools.PasswordTool.CreatePasswordHash(passwordgen, passwordSalt);
                //Se crea el parametro para crear nuevo usuario
                SqlParameter[] parameters = new SqlParameter[7];
                // Action 'I' is the insert call to GT_sp_Apply_Users; the user is created active,
                // with notification language "en" and the generated login as both login and
                // username.
                parameters[0] = new SqlParameter("@action", 'I');
                parameters[1] = new SqlParameter("@login", LoginGen);
                parameters[2] = new SqlParameter("@username", LoginGen);
                parameters[3] = new SqlParameter("@passwordHash", passwordHashed);
                parameters[4] = new SqlParameter("@Email", Email);
                parameters[5] = new SqlParameter("@idiomaNotificacion", "en");
                parameters[6] = new SqlParameter("@active", true);
                try
                {
                    SqlHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_sp_Apply_Users", parameters);
                    // Set only after the insert succeeds; a failure leaves User empty and puts the
                    // exception message in the log.
                    User = LoginGen;
                }
                catch (Exception ex)
                {
                    Log = AddResultText(Log, ex.Message);
                }

            }
            else
            {
                if (objUser.Count == 1)
                {
                    User = objUser[0].Login;
                }
                else
                {
                    // Several accounts sharing one email are not disambiguated; the duplicate is
                    // logged and no login is returned.
                    Log = AddResultText(Log, LogMessages.DuplicateUser);
                }
            }
            return User;
        }
        /// <summary>
        /// Valida que el usuario sea valido
        /// </summary>
        /// <param name="email">email de usuario</param>
        /// <returns>si esta valido o no</returns>
        private Boolean isValidEmail(String email)
        {
            // Matches the address against the ExRegMail pattern through
            // WebServiceClass.ValidateExRegular.
            return WebServiceClass.ValidateExRegular(email, WebServiceClass.ExRegMail);
        }

        private bool HasInvoiceDetails(int IdFactura)
        {
            // True when the invoice has at least one detail row, false when the list is empty.
            FacturaDetalleBLL oFacturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
            IList<FacturaDetalle> oListFactDet = oFacturaDetalleBLL.Select(new FacturaDetalleFinder { IdFactura = IdFactura });
            if (oListFactDet.Count > 0)
                return true;
            else
                return false;
        }

        private WebServiceClass GetWsName(XmlDocument xmlDoc)
        {
            WebServiceClassBLL webservBLL = new WebServiceClassBLL();
            // Enum.Parse on "InvoiceDelivery" throws ArgumentException if WebServiceType has no
            // such member; the resulting type selects the stored service name.
            WebServiceType types = (WebServiceType)WebServiceType.Parse(typeof(WebServiceType), "InvoiceDelivery");
            WebServiceClass webserv = new WebServiceClass(types);
            return webservBLL.SelectNameWebService(webserv);

        }
        /// <summary>
        /// Registra la descarga pendiente por consumos de una factura terminada
        /// </summary>
        /// <param name="IdFactura">Id de la factura</param>
        private void DischargeByConsumptions(int IdFactura)
        {
            FacturaVentaBLL oFacturaBLL = new FacturaVentaBLL(objLoginInfo);
            FacturaVenta oFactura = new FacturaVenta();
            oFactura = oFacturaBLL.Select(IdFactura);
            // Only a sale invoice whose IndicadorEstado is "F" gets a pending discharge; any other
            // state returns without doing anything.
            if (oFactura.IndicadorEstado == "F")
            {
                try
                {
                    PendingDischarge objPendingDischarge = new PendingDischarge();
                    objPendingDischarge.IdInvoice = IdFactura;
                    PendingDischargeBLL oPendingDischargeBLL = new PendingDischargeBLL();
                    objPendingDischarge.IdCompany = objLoginInfo.IdCompany;
                    objPendingDischarge.CreateDate = DateTime.Now;
                    objPendingDischarge.UpdateUser = objLoginInfo.Login;
                    // The record starts in the Started status with origin "W", stamped with the
                    // current local time and the caller's company and login.
                    objPendingDischarge.IdProcessStatusType = (int)ProcessStatusTypes.Started;
                    objPendingDischarge.Origin = "W";//El origen de donde se genero el consumo
                    oPendingDischargeBLL.InsertPendingDischarge(objPendingDischarge);
                }
                catch (SupplyTrackValidationException _e)
                {
                    // Only validation exceptions are caught and written to the web service log
                    // with the invoice's delivery number; other exceptions reach the caller.
                    WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, Comprobante.ToString(), _e.Message, oFactura.DeliveryNumber, "InvoiceDelivery");
                }


            }
        }

        /// <summary>
        /// Creates or replaces an invoice's container and seal records. With no pedimento link, one
        /// is inserted and, if its id is positive, filled with the header's containers. An existing
        /// link is updated, all its containers are deleted with their seals, and the header's
        /// containers are inserted again, so on update the stored set mirrors the latest header.
        /// </summary>
        public void InsertUpdateContainerSeals(int idInvoice, XElement header)
        {
            LoginInfo objLoginInfo = this.objLoginInfo;
            FacturaXPedimentoBLL objFacturaXPedimentoBLL = new FacturaXPedimentoBLL();
            ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);
            IList<Container> lstContainers = new List<Container>();
            IList<Container> lstContainerstmp = new List<Container>();
            IList<SealXContainer> lstSeals = new List<SealXContainer>();


            // isNewPedimento records whether a link already existed, choosing between the insert
            // path and the update-and-replace path below.
            FacturaXPedimento objFacturaXPedimento = objFacturaXPedimentoBLL.SelectObjectFacturaXPedimentoByIdFactura(idInvoice);
            bool isNewPedimento = false;
            if (objFacturaXPedimento == null)
            {
                objFacturaXPedimento = new FacturaXPedimento();
                isNewPedimento = true;
            }

            objFacturaXPedimento.IdFactura = idInvoice;
            // Element("Carrier") must exist or this line throws, and int.Parse throws on a
            // non-numeric Number; an empty or absent Number leaves the carrier unset here.
            if (header.Element("Carrier").Attribute("Number") != null && header.Element("Carrier").Attribute("Number").Value != "")
                objFacturaXPedimento.IdTransportista = int.Parse(header.Element("Carrier").Attribute("Number").Value);
            objFacturaXPedimento.IdEntidadesXPatente = -1;
            objFacturaXPedimento.IdRegimen = -1;
            objFacturaXPedimento.IdAduana = -1;
            objFacturaXPedimento.IdTransportista = -1;

            if (isNewPedimento)
            {
                // Containers are inserted only when the new link gets a positive id; otherwise the
                // header's containers are dropped without error.
                int idFacturaXPedimento = objFacturaXPedimentoBLL.InsertFacturaXPedimentoF(objFacturaXPedimento);
                if (idFacturaXPedimento > 0)
                {
                    int idContainer = -1;
                    lstContainers = new List<Container>();
                    lstContainers = getListSealandContainer(header, out lstSeals);
                    foreach (Container container in lstContainers)
                    {

                        Container con = container;
                        con.IdFacturaXPrepedimento = idFacturaXPedimento;
                        con.Active = true;
                        idContainer = objContainerBLL.Insert(con);
                        // Ahora se creaan los sellos

                        AplicarSealsXContainer(idContainer, con.container, lstSeals);
                    }
                }

            }
            else
            {
                objFacturaXPedimentoBLL.UpdateCamposFacturaXPedimento(objFacturaXPedimento);
                lstContainers = new List<Container>();
                lstContainerstmp = objContainerBLL.SelectContainerByIdFacturaXPrepedimentoList(objFacturaXPedimento.IdFacturaXPrepedimento);
                foreach (Container container in lstContainerstmp)
                {

                    Container con = container;
                    // Each container's seals are deleted before the container itself, so no seal
                    // row outlives the container it belongs to.
                    objContainerBLL.DeleteSealByIdContainer(con.IdContainer);
                    objContainerBLL.DeleteContainer(con.IdContainer);
                }

                int idContainer = -1;
                lstContainers = getListSealandContainer(header, out lstSeals);
                foreach (Container container in lstContainers)
                {

                    Container con = container;
                    con.IdFacturaXPrepedimento = objFacturaXPedimento.IdFacturaXPrepedimento; ;
                    con.Active = true;
                    idContainer = objContainerBLL.Insert(con);
                    // Ahora se creaan los sellos

                    AplicarSealsXContainer(idContainer, con.container, lstSeals);
                }
            }
        }

        /// <summary>
        /// Inserts each seal in the list whose container number equals the given one, stamping it
        /// with the container's new id. Matching is by string, so two Instructions with the same
        /// ContainerNumber each receive both sets of seals: containers C1 and C1 with seals S1 and
        /// S2 give four seal inserts.
        /// </summary>
        public void AplicarSealsXContainer(int IdCon, string container, IList<SealXContainer> lstSeals)
        {
            LoginInfo objLoginInfo = this.objLoginInfo;
            ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);


            foreach (SealXContainer sealnbr in lstSeals)
            {
                if (container == sealnbr.Container)
                {
                    sealnbr.IdContainer = IdCon;
                    sealnbr.Active = true;
                    objContainerBLL.InsertSealXContainer(sealnbr);
                }
            }

        }

        /// <summary>
        /// Builds one Container for each Instructions element with a non-empty ContainerNumber. It
        /// also builds one SealXContainer for each non-empty SealNumber under that element's
        /// Seals/Seal children, tagged with the container number. Instructions without a container
        /// number are skipped along with their seals. Example: ContainerNumber "C1" with seals "S1"
        /// and "" yields container C1 and a single seal S1.
        /// </summary>
        public IList<Container> getListSealandContainer(XElement header, out IList<SealXContainer> lstSeals)
        {
            IList<Container> lstContainers = new List<Container>();
            Container objContainer = new Container();
            IEnumerable<XElement> xelementsInstructions = header.Elements("Instructions");
            SealXContainer objseal = new SealXContainer();
            IEnumerable<XElement> SealsElement, sealNumber;
            string container = string.Empty;
            string seal = string.Empty;
            lstSeals = new List<SealXContainer>();

            foreach (XElement Instructions in xelementsInstructions)
            {
                if (Instructions.Attribute("ContainerNumber") != null && Instructions.Attribute("ContainerNumber").Value != "")
                {
                    container = string.Empty;
                    container = Instructions.Attribute("ContainerNumber").Value;
                    objContainer = new Container();
                    objContainer.container = container;
                    lstContainers.Add(objContainer);
                    SealsElement = Instructions.Elements("Seals");
                    foreach (XElement num in SealsElement)
                    {
                        sealNumber = num.Elements("Seal");
                        if (sealNumber != null)
                        {
                            foreach (XElement snum in sealNumber)
                            {
                                // A Seal element without a SealNumber attribute throws here.
                                seal = snum.Attribute("SealNumber").Value;
                                if (seal != "")
                                {
                                    objseal = new SealXContainer();
                                    objseal.Container = container;
                                    objseal.Seal = seal;
                                    lstSeals.Add(objseal);
                                }
                            }
                        }
                    }
                }
            }
            return lstContainers;
        }

        /// <summary>
        /// Regresa el ID PEdimento por medio del IC Number y el pedimento
        /// </summary>
        /// <param name="InboundControlNumber"></param>
        /// <param name="ImportPedimento"></param>
        /// <returns></returns>
        public int? GetImportPedimento(string InboundControlNumber, string ImportPedimento)
        {
            // Looks up the import pedimento id by inbound control number and pedimento number,
            // scoped to the logged-in company.
            LoginInfo objLoginInfo = this.objLoginInfo;
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
            FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();
            objFacturaDetalleFinder.InboundControlNumber = InboundControlNumber;
            objFacturaDetalleFinder.ImportPedimento = ImportPedimento;
            objFacturaDetalleFinder.IdCompania = objLoginInfo.IdCompany;
            return objFacturaDetalleBLL.GetImportPedimentoByICNorPedimento(objFacturaDetalleFinder);
        }

        /// <summary>
        /// Regresa el id detalle del Pedimento.. (el NÚMERO Partid del Pedimento)
        /// </summary>
        /// <param name="IdPedimento"></param>
        /// <param name="objFacturaDetalle"></param>
        /// <returns></returns>
        public int? GetImportPedimentoDetail(int? IdPedimento, FacturaDetalleVenta objFacturaDetalle)
        {
            // The lookup key is the detail's import prepedimento id and part id, scoped to the
            // logged-in company.
            LoginInfo objLoginInfo = this.objLoginInfo;
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
            FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();
            objFacturaDetalleFinder.IdImportPrepedimento = objFacturaDetalle.IdImportPrepedimento;
            objFacturaDetalleFinder.IdPart = objFacturaDetalle.IdParte;
            objFacturaDetalleFinder.IdCompania = objLoginInfo.IdCompany;

            return objFacturaDetalleBLL.GetImportPedimentoDetailByPedimento(objFacturaDetalleFinder);
        }

    }   
}
