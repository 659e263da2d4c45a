/*
 * Loads release data received through the web service into SupplyTrack. SearchReleaseBase reads
 * each ReleaseHeader of an XDocument and resolves its order line by part and order number. With no
 * matching release it calls CreateReleseBase, which inserts the header, updates its final fields,
 * then calls CreateReleseDetailBase and the purchase invoice creation. With one matching release
 * whose number agrees, it adds only the missing base detail or invoice. LoadXML handles release
 * confirmation messages: it validates company, release, order and line, finds the confirming
 * users, updates the matching release details and records date and quantity exceptions. It also
 * appends log results to a copy of the incoming XML, which it returns.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Net.Mime;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Xml;
using XmlV2Class.Release_Confirmation;
using SupplyTrack.Objects;
using User = SupplyTrack.Objects.User;
using SupplyTrack.Exceptions;
#endregion


namespace SupplyTrack.BLL
{
	public partial class ReleaseBLL : GenericBLL<Release, DAL.ReleaseDAL, int, ReleaseFinder>
	{
		#region Custom Methods



        /// <summary>
        /// Walks every root/Headers/ReleaseHeader element and decides for each whether to create a
        /// base release or complete one that already exists. An XDocument without such elements
        /// does nothing, and a header whose part and order number do not resolve to an order line
        /// is skipped.
        /// </summary>
        public void SearchReleaseBase(XDocument Xdocument)
        {
            // One finder serves all headers, so IdCompany and IdOrderDetail are set again on each
            // pass, while IdOrder is set only when the order line resolves.
            ReleaseFinder objReleaseFinder = new ReleaseFinder();
            DAL.ReleaseDAL objDal = new DAL.ReleaseDAL();
            IList<Release> objRelease = new List<Release>();
            FacturaCompraBLL objFacturaCompraBll = new FacturaCompraBLL(li);
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(li);
            int NewIdPartesPedido = 0;

            var Headers = Xdocument.Elements("root").Elements("Headers");
            var ReleaseHeader = Headers.Elements("ReleaseHeader").Select(p => p);
            foreach (XElement iReleaseHeader in ReleaseHeader)
            {
                // ValidCompany turns the company number from the XML into the company id used to
                // filter the release search; LoadXML treats a result of -1 as an invalid company.
                objReleaseFinder.IdCompany = WebServiceValidation.ValidCompany(iReleaseHeader.Element("Company").Value);

                string PartNumber = iReleaseHeader.Element("PartNumber").Value;
                string OrderNumber = iReleaseHeader.Element("OrderNumber").Value;

                // Resolves the order line from the pair of part number and order number; a value
                // of zero or less means no line was found, and the whole header is skipped.
                int PartsOrderId = objOrdenDetalleBLL.SelectIdOrderDetailByItemAndOrdernumber(PartNumber, OrderNumber);
                objReleaseFinder.IdOrderDetail = PartsOrderId;

                if (PartsOrderId > 0)
                {
                    int OrderId = objOrdenDetalleBLL.SelectIdOrderByOrdernumber(PartNumber, OrderNumber);
                    objReleaseFinder.IdOrder = OrderId;

                    // Finds releases that match this company, order line and order; the count
                    // decides between creating, completing or leaving the release alone.
                    objRelease = objDal.Select(objReleaseFinder);         

                    // CreateReleseBase receives the whole document rather than this header, so it
                    // builds one release for every ReleaseHeader in it.
                    if (objRelease.Count == 0)
                        CreateReleseBase(Xdocument);

                    // When more than one release matches, the header is left untouched.
                    if (objRelease.Count == 1)
                    {                      
                        // The release is completed only when its stored Number equals the number
                        // CompareNumberReleaseBase derives from the document's ReleaseNumber.
                        if (CompareNumberReleaseBase(Xdocument, objRelease[0]))
                        {
                            IList<ReleaseDetail> objReleaseDetail = new List<ReleaseDetail>();
                            ReleaseDetailFinder objReleaseDetailFinder = new ReleaseDetailFinder();
                            ReleaseDetailBLL objReleaseDetailBll = new ReleaseDetailBLL(li);

                            objReleaseDetailFinder.IdRelease = objRelease[0].IdRelease;
                            objReleaseDetail = objReleaseDetailBll.Select(objReleaseDetailFinder);

                            // A release without details gets its base detail first, and the id of
                            // that new detail links the purchase invoice created next.
                            if (objReleaseDetail.Count == 0)
                            {
                                string LoginCreate = WebServiceValidation.ValidUserLogin(iReleaseHeader.Element("CreatedBy").Value);

                                // The detail takes the release date and the header's
                                // CumulativeQuantity, the company number after cleanCharByLeft
                                // with '0' as its location number, and the validated CreatedBy
                                // login.
                                NewIdPartesPedido = CreateReleseDetailBase(objRelease[0].IdRelease, objRelease[0].Date.Value,
                                decimal.Parse(iReleaseHeader.Element("CumulativeQuantity").Value), 
                                WebServiceValidation.cleanCharByLeft(iReleaseHeader.Element("Company").Value, '0'),LoginCreate);

                                objFacturaCompraBll.CreatePurchaseInvoiceBase(OrderId, PartsOrderId, NewIdPartesPedido, objRelease[0].Number);
                            }

                            else if (objReleaseDetail.Count == 1)
                            {
                                // A release that already has its one detail gets a purchase
                                // invoice only if no invoice-detail link exists yet for this order
                                // line and release, so replaying the same header does not add a
                                // second invoice.
                                FacturaDetalleOrdenDetalleFinder objFacturaDetalleOrdenDetalleFinder = new FacturaDetalleOrdenDetalleFinder();
                                IList<FacturaDetalleOrdenDetalle> objFacturaXPartesPedidoXPartesPedidoA = new List<FacturaDetalleOrdenDetalle>();
                                DAL.FacturaDetalleOrdenDetalleDAL objDALFacturaXPartesPedidoXPartesPedidoA = new DAL.FacturaDetalleOrdenDetalleDAL();

                                objFacturaDetalleOrdenDetalleFinder.IdPartesXOrdenCompra = PartsOrderId;
                                objFacturaDetalleOrdenDetalleFinder.IdRelease = objRelease[0].IdRelease;
                                objFacturaXPartesPedidoXPartesPedidoA = objDALFacturaXPartesPedidoXPartesPedidoA.Select(objFacturaDetalleOrdenDetalleFinder);

                                if (objFacturaXPartesPedidoXPartesPedidoA.Count == 0)
                                    objFacturaCompraBll.CreatePurchaseInvoiceBase(OrderId, PartsOrderId, NewIdPartesPedido, objRelease[0].Number);
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Builds, inserts and completes one base release per ReleaseHeader, then creates its base
        /// detail and purchase invoice. Parse failures (dates, quantities, Type) throw out of the
        /// method and stop the remaining headers.
        /// </summary>
        void CreateReleseBase(XDocument Xdocument)
        {
            ReleaseFinder objReleaseFinder = new ReleaseFinder();
            ReleaseBLL objReleaseBll = new ReleaseBLL(li);
            // A single Release instance is filled for every header, so any field this loop leaves
            // unset for a header, such as DateMax or a location id, keeps the value from the
            // previous header.
            Release objRelease = new Release();

            var Headers = Xdocument.Elements("root").Elements("Headers");
            var ReleaseHeader = Headers.Elements("ReleaseHeader").Select(p => p);
            UbicacionBLL objUbicacionBll = new UbicacionBLL(li);
            Ubicacion objUbicacion = new Ubicacion();
            OrdenCompra objPurchaseOrderA = new OrdenCompra();
            OrdenCompraBLL objOrdenCompraABll = new OrdenCompraBLL(li);
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(li);
            ReleaseWsBLL objReleaseWsBll = new ReleaseWsBLL(li);

            #region Variable


            // OrdenId is assigned only when the order line resolves; otherwise the invoice call
            // below receives 0 or the value left by the previous header.
            int OrdenId = 0;
            int ReleaseIdNumber = 0;

            #endregion

            foreach (XElement iReleaseHeader in ReleaseHeader)
            {

                objRelease.IdCompany = WebServiceValidation.ValidCompany(iReleaseHeader.Element("Company").Value);

                #region Varialbe liberacion base
                // A numeric release number is lowered by one and joined to the PrefijoReleaseBase
                // setting, so "15" becomes "14-" followed by that setting's value.
                try
                {
                    ReleaseIdNumber = int.Parse(iReleaseHeader.Element("ReleaseNumber").Value);
                    objRelease.Number = (ReleaseIdNumber - 1).ToString() + "-" + new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("PrefijoReleaseBase").StringResult;
                }
                catch (Exception)
                {
                    // A ReleaseNumber that int.Parse rejects (not numeric or too large) is used as
                    // written, so "A7" becomes "A7-" followed by the setting's value.
                    objRelease.Number = iReleaseHeader.Element("ReleaseNumber").Value + "-" + new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("PrefijoReleaseBase").StringResult;
                }
                // Date, DateCreated and DateAccepted all take the header's Date, so the base
                // release counts as accepted on the day it is dated.
                objRelease.Date = DateTime.Parse(iReleaseHeader.Element("Date").Value);
                objRelease.DateCreated = DateTime.Parse(iReleaseHeader.Element("Date").Value);
                objRelease.DateAccepted = DateTime.Parse(iReleaseHeader.Element("Date").Value);
                // DateMax is optional; the zero-date text "0000-00-00" is skipped because
                // DateTime.Parse cannot read it.
                if (iReleaseHeader.Element("DateMax") != null && iReleaseHeader.Element("DateMax").Value != "0000-00-00") { objRelease.DateMax = DateTime.Parse(iReleaseHeader.Element("DateMax").Value); }

                #endregion


                #region Ubicaciones

                // The supplier location is searched first with type "P" and then with type "2"; if
                // neither finds one, IdSupplierLocation is left as it was.
                string SupplierLocationNo = WebServiceValidation.cleanCharByLeft(iReleaseHeader.Element("SupplierLocationNumber").Value, '0');
                string SupplierNo = WebServiceValidation.cleanCharByLeft(iReleaseHeader.Element("SupplierNumber").Value, '0');

                int IdLocation = objUbicacionBll.SelectIdLocationBySupplier(SupplierNo, SupplierLocationNo, "P");
                if (IdLocation > 0) objRelease.IdSupplierLocation = IdLocation;
                else
                {
                    IdLocation = objUbicacionBll.SelectIdLocationBySupplier(SupplierNo, SupplierLocationNo, "2");
                    if (IdLocation > 0) objRelease.IdSupplierLocation = IdLocation;
                }


                // Only the customer location number goes through cleanCharByLeft; the customer
                // number is passed as written, and the search uses type "C".
                SupplierLocationNo = WebServiceValidation.cleanCharByLeft(iReleaseHeader.Element("CustomerLocationNumber").Value, '0');
                string CustNo = iReleaseHeader.Element("CustomerNumber").Value;
                IdLocation = objUbicacionBll.SelectIdLocationBySupplier(CustNo, SupplierLocationNo, "C");
                if (IdLocation > 0) objRelease.IdCustomerLocation = IdLocation;


                // The origin location is found by its number alone, without a supplier or
                // customer.
                string OriginNo = WebServiceValidation.cleanCharByLeft(iReleaseHeader.Element("OriginLocationNumber").Value, '0');
                IdLocation = objUbicacionBll.SelectLocationByNumber(OriginNo);
                if (IdLocation > 0) objRelease.IdOriginLocation = IdLocation;

                #endregion

                #region Parte amparada por Release

                string PartNumber = iReleaseHeader.Element("PartNumber").Value;
                string OrderNumber = iReleaseHeader.Element("OrderNumber").Value;               

                int IdOrderItem = objOrdenDetalleBLL.SelectIdOrderDetailByItemAndOrdernumber(PartNumber, OrderNumber);

                // The order line, destination and FinalAccumulated are set only when the part and
                // order number resolve to an order line.
                if (IdOrderItem > 0)
                {
                    objRelease.IdOrderDetail = IdOrderItem;

                    #region Busqueda de ubicacion de destino


                    // The destination location is the IdUbicacion of the purchase order that owns
                    // the order line, not a value from the XML.
                    OrdenId = objOrdenDetalleBLL.SelectIdOrderByOrdernumber(PartNumber, OrderNumber);
                    objPurchaseOrderA = objOrdenCompraABll.Select(OrdenId);


                    IdLocation = objPurchaseOrderA.IdUbicacion;

                    OrdenDetalle objPartsPurchaseOrderA = new OrdenDetalle();
                    objPartsPurchaseOrderA = objOrdenDetalleBLL.Select(IdOrderItem);

                    // FinalAccumulated takes the header's CumulativeQuantity, parsed with
                    // decimal.Parse under the current culture.
                    objRelease.FinalAccumulated = decimal.Parse(iReleaseHeader.Element("CumulativeQuantity").Value);

                    if (IdLocation > 0) objRelease.IdDestinationLocation = IdLocation;
                    #endregion
                }

                #endregion

                // char.Parse accepts exactly one character, so a Type that is empty or longer than
                // one character throws FormatException.
                objRelease.Type = char.Parse(iReleaseHeader.Element("Type").Value);
                // Base releases are marked as created by the web service ("W"), accepted ("A") and
                // closed.
                objRelease.CreationMode = "W";
                objRelease.Status = "A";
                objRelease.Closed = true;

                // The same validated login is stored as both creator and acceptor.
                objRelease.CreatedBy = WebServiceValidation.ValidUserLogin(iReleaseHeader.Element("CreatedBy").Value);
                objRelease.AcceptedBy = WebServiceValidation.ValidUserLogin(iReleaseHeader.Element("CreatedBy").Value);

                // InsertHeaderRelease returns the key of the new row, which the update and the
                // detail below need.
                int ReleaseId = InsertHeaderRelease(objRelease);

                // The new key is copied back so UpdateRelease writes to the inserted row; the
                // final authorization and acceptance mirror the creator and the release date.
                objRelease.IdRelease = ReleaseId;
                objRelease.FinalAuthorizedBy = objRelease.CreatedBy;
                objRelease.FinalAcceptedBy = objRelease.CreatedBy;
                objRelease.DateAcceptedFinal = objRelease.Date;
                objRelease.DateAuthorizedFinal = objRelease.Date;

                UpdateRelease(objRelease);

                // The base detail receives the same release date and CumulativeQuantity, and the
                // returned detail id links the purchase invoice.
                int IdPartesPedido = CreateReleseDetailBase(ReleaseId, objRelease.Date.Value,
                decimal.Parse(iReleaseHeader.Element("CumulativeQuantity").Value), WebServiceValidation.cleanCharByLeft(iReleaseHeader.Element("Company").Value, '0'),objRelease.CreatedBy);

                FacturaCompraBLL objFacturaCompraBll = new FacturaCompraBLL(li);
                // The invoice ties together purchase order, order line, base detail and the
                // release number built above.
                objFacturaCompraBll.CreatePurchaseInvoiceBase(OrdenId, IdOrderItem, IdPartesPedido, objRelease.Number);
            }

        }

        /// <summary>
        /// Inserts a base release detail that is firm and already confirmed, authorized and
        /// received for the full quantity, and returns its new id. Every date field is the release
        /// date, every quantity field is Quantity, and the final confirmer and authorizer are
        /// LoginCreate.
        /// </summary>
        int CreateReleseDetailBase(int IdRelease, DateTime RelaseDate, decimal Quantity, string LocationNumber,string LoginCreate)
        {
            ReleaseDetail objReleaseDetailBase = new ReleaseDetail();
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(li);
            Ubicacion objUbicacion = new Ubicacion();

            objReleaseDetailBase.IdRelease = IdRelease;
            objReleaseDetailBase.Firm = true;
            objReleaseDetailBase.Date = RelaseDate;
            objReleaseDetailBase.Quantity = Quantity;

            int IdLocation = objUbicacionBLL.SelectLocationByNumber(LocationNumber);
            objUbicacion = objUbicacionBLL.Select(IdLocation);

            objReleaseDetailBase.ConfirmedDate = RelaseDate;
            objReleaseDetailBase.AuthorizationDate = RelaseDate;
            objReleaseDetailBase.FinalConfirmationDate = RelaseDate;
            objReleaseDetailBase.FinalAuthorizationDate = RelaseDate;
            objReleaseDetailBase.ConfirmedQuantity = Quantity;
            objReleaseDetailBase.Accumulated = Quantity;
            objReleaseDetailBase.Status = "A";
            objReleaseDetailBase.ReceivedQuantity =  Quantity;
            objReleaseDetailBase.FinalConfirmedQuantity =  Quantity;
            objReleaseDetailBase.FinalAuthorizedBy = LoginCreate;
            objReleaseDetailBase.FinalConfirmedBy = LoginCreate;
            objReleaseDetailBase.FinalConfirmedDate = RelaseDate;

            // InsertReleaseDetail returns the new key; callers pass it to
            // CreatePurchaseInvoiceBase to link the invoice to this detail.
            objReleaseDetailBase.IdReleaseDetail = InsertReleaseDetail(objReleaseDetailBase);

            return objReleaseDetailBase.IdReleaseDetail;
        }

        /// <summary>
        /// Derives a release number from the document and reports whether it equals the given
        /// release's Number, using an exact, case-sensitive string comparison.
        /// </summary>
        bool CompareNumberReleaseBase(XDocument Xdocument, Release objRelease)
        {
                string ReleaseNumber = string.Empty;
                var Headers = Xdocument.Elements("root").Elements("Headers");
                var ReleaseHeader = Headers.Elements("ReleaseHeader").Select(p => p);

                // Each header overwrites ReleaseNumber, so only the last ReleaseHeader decides the
                // result; with no headers the empty string is compared.
                foreach (XElement iReleaseHeader in ReleaseHeader)
                {
                    #region Variable liberacion base
                    try
                    {
                        // A numeric number is lowered by one, so "15" yields "14", which matches
                        // only a stored Number of exactly "14".
                        int ReleaseIdNumber = int.Parse(iReleaseHeader.Element("ReleaseNumber").Value);
                        ReleaseNumber = (ReleaseIdNumber - 1).ToString();
                    }
                    catch (Exception)
                    {
                        // A ReleaseNumber that int.Parse rejects gets "-base" appended, so "A7"
                        // yields "A7-base".
                        ReleaseNumber = iReleaseHeader.Element("ReleaseNumber").Value + "-base";
                    }

                    #endregion

            }
            return ReleaseNumber == objRelease.Number;
        }
        #endregion


        #region Confirmaciones TalmeRo

        /// <summary>
        /// Carga el objeto recibido.
        /// </summary>
        /// <param name="XMLDoc">XML con el mensaje que llega.</param>
        /// <param name="IdLogWebService">Identificador del log del ws.</param>
        /// <param name="objLoginInfo">Información del login.</param>
        /// <param name="objWSTransferParam">Contiene el error y el lote que ocurre en la transferencia.</param>
        /// <returns>Resultado después de terminar la transferencia.</returns>
        public ResultObjects LoadXML(XmlDocument XMLDoc, int IdLogWebService, LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
        {
            // IdObject of this result ends up holding the id of the last release detail handled,
            // and XMLDoc holds the message with its log results.
            ResultObjects objResultObjects = new ResultObjects();
            SupplyTrack.Objects.ReleaseFinder objReleaseFinder = new SupplyTrack.Objects.ReleaseFinder();
            IList<Release> listReleases = new List<Release>();
            // The generated Release_Confirmation2 class reads the message text, and only the first
            // EventReleaseConfirmations element is processed below.
            Release_Confirmation2 XMLObj
                = Release_Confirmation2.LoadFromString(XMLDoc.InnerXml);

            EventReleaseConfirmationsType objRelEventConfs
                                = XMLObj.EventReleaseConfirmations.First;

            OrdenCompraBLL objPurchaseOrderBll = new OrdenCompraBLL(objLoginInfo);
            OrdenCompraFinder objOrdenCompraFinder = new OrdenCompraFinder();
            IList<OrdenCompra> objPurchaseOrder = new List<OrdenCompra>();

            OrdenDetalleBLL objPartsPurchaseOrderBLL = new OrdenDetalleBLL(objLoginInfo);
            OrdenDetalleFinder objOrdenDetalleFinder = new OrdenDetalleFinder();
            IList<OrdenDetalle> listPartsPurchase = new List<OrdenDetalle>();

            UserBLL objUserBll = new UserBLL(objLoginInfo);
            UserFinder objUserFinder = new UserFinder();
            IList<User> listUsers = new List<User>();

            ExceptionTrackBLL ExceptionTrackBLL = new ExceptionTrackBLL(objLoginInfo);

            // Comment Exception.
            string comment = Resources.SupplyTrack.AutomaticException + " - " + Enum.GetName(typeof(DocumentType), DocumentType.ReleaseEvent);

            // Holds the ids of release details already updated earlier in this call; a later
            // confirmation that matches one of them goes through the duplicate check instead of
            // overwriting it.
            IList<int> Exceptions = new List<int>();

            // Counts the confirmations whose try block has completed, so it holds the position of
            // the current confirmation when passed to ValidConfirmedReleaseDuplicate.
            int PartiallyReceived = 0;
            // -1 means no exception code is pending; 159 to 162 are the codes written to
            // ExceptionTrackBLL below.
            int ErrorType = -1;

            // Load XMLDoc - son agregados los logs
            // de resultado de proceso en este método.
            XmlDocument XmlDoc = new XmlDocument();
            // The copy receives the log results; requestNode starts at the first ReleaseEvent, and
            // each AddLogResult returns the node the next log result is placed from.
            XmlDoc.LoadXml(XMLDoc.InnerXml);
            XmlNode requestNode = XmlDoc.SelectSingleNode("descendant::ReleaseEvent");

            // ErrorFlag is reset for each confirmation, while objWSTransferParam.ErrorFlag, once
            // set, stays true for the whole call.
            bool ErrorFlag = false;
            // Recorremos todas las confirmaciones.

            foreach (EventConfirmation objEventCnfs
                        in objRelEventConfs.EventReleaseConfirmation)
            {
                try
                {
                    int idPurchaseOrder = -1;

                    ErrorFlag = false;

                    string compId
                        = objEventCnfs.ReleaseEvent
                                                .First.CompanyNumber.Value;

                    int idCompany = WebServiceValidation.ValidCompany(compId);

                    // An invalid company is logged and flagged only when a log id exists; with
                    // IdLogWebService of 0 or less the checks continue with idCompany -1 as their
                    // filter.
                    if (idCompany == -1 && IdLogWebService > 0)
                    {
                        string LogMessage = Resources.LogMessages.InvalidCompany;
                        requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                        ErrorFlag = true;
                        objWSTransferParam.ErrorFlag = true;
                    }

                    // Ubicamos el release.
                    string releaseNumber
                        = objEventCnfs.ReleaseEvent.First.ReleaseNumber.Value;
                    objReleaseFinder.IdCompany = idCompany;
                    objReleaseFinder.ReleaseNumber = releaseNumber;

                    // The release is found by company and release number; when none is found, the
                    // message is logged and the confirmation is flagged, and the remaining checks
                    // still run so every problem is logged.
                    listReleases = SelectReleaseByNumber(objReleaseFinder);
                    {
                        if (listReleases.Count == 0)
                        {
                            string LogMessage = Resources.LogMessages.InvalidReleaseNumber;
                            requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                            ErrorFlag = true;
                            objWSTransferParam.ErrorFlag = true;
                        }
                    }

                    string purchaseOrderNumber
                        = objEventCnfs.ReleaseEvent.First.OrderNumber.Value;

                    objOrdenCompraFinder.IdCompania = idCompany;
                    objOrdenCompraFinder.NumeroOrden
                        = objEventCnfs.ReleaseEvent
                                                .First.OrderNumber.Value;
                    // ExactNumber asks the order search to match the order number exactly.
                    objOrdenCompraFinder.ExactNumber = true;

                    objPurchaseOrder
                        = objPurchaseOrderBll.Select(objOrdenCompraFinder);

                    if (objPurchaseOrder.Count == 0)
                    {
                        string LogMessage = Resources.LogMessages.WS_PurchaserOrdeItem_invalid;
                        requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                        ErrorFlag = true;
                        objWSTransferParam.ErrorFlag = true;
                    }
                    else
                    {
                        // Only the first matching purchase order is used; when none matches,
                        // idPurchaseOrder stays -1 and the item search below runs with that id.
                        idPurchaseOrder = objPurchaseOrder[0].IdOrden;
                    }


                    // int.Parse throws on a non-numeric item, and the catch below turns that into
                    // a failure of the whole call.
                    int itemPurchaseOrder
                        = int.Parse(objEventCnfs.ReleaseEvent.First.Item.Value);
                    objOrdenDetalleFinder.IdOrden = idPurchaseOrder;
                    objOrdenDetalleFinder.Item = itemPurchaseOrder;
                    listPartsPurchase
                        = objPartsPurchaseOrderBLL.SelectByItem(objOrdenDetalleFinder);

                    if (listPartsPurchase.Count == 0)
                    {
                        string LogMessage = Resources.LogMessages.InvalidOrderItemNumber;
                        requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                        ErrorFlag = true;
                        objWSTransferParam.ErrorFlag = true;
                    }


                    // Asignamos los campos en primera confirmación.
                    User objUser = new User();

                    // Asignamos los campos en primera autorización.
                    User objUserFirstAuthorization = new User();

                    // Asignamos los campos en confirmación final.
                    User objUserFinalConfirmation = new User();

                    // Asignamos los campos en autorización final.
                    User objUserFinalAuthorization = new User();

                    // Dates of sections that are absent or whose user is not found keep the
                    // default DateTime value, which the exception checks below still compare
                    // against.
                    DateTime ConfirmedDate = new DateTime();
                    DateTime AuthorizationDate = new DateTime();
                    DateTime FinalConfirmationDate = new DateTime();
                    DateTime FinalAuthorizationDate = new DateTime();

                    bool Confirmed = false;
                    bool Authorized = false;
                    bool FinalConfirmed = false;
                    bool FinalAuthorized = false;

                    #region Usuarios

                    //Primera Confirmacion
                    if (objEventCnfs.FirstConfirmation.Exists)
                    {
                        string idUser = objEventCnfs.FirstConfirmation.First.UserConfirmation.First.eMail.Value;

                        objUserFinder.IdEntidad = idCompany;
                        objUserFinder.Email = idUser;

                        listUsers = objUserBll.SelectBySite(objUserFinder);

                        if (listUsers.Count == 0)
                        {
                            string LogMessage = Resources.LogMessages.InvalidUserName;
                            requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                            ErrorFlag = true;
                            objWSTransferParam.ErrorFlag = true;
                        }
                        else
                        {
                            objUser = listUsers[0];
                            Altova.Types.DateTime objFirstConfirmationDate = new Altova.Types.DateTime();
                            objFirstConfirmationDate = objEventCnfs.FirstConfirmation.First.ConfirmationDate.First.Value;
                            ConfirmedDate = objFirstConfirmationDate.GetDateTime(true);
                            Confirmed = true;
                        }

                    }

                    //Primera Autorizacion
                    if (objEventCnfs.FirstAuthorization.Exists)
                    {
                        string idUser = objEventCnfs.FirstAuthorization.First.UserAuthorization.First.eMail.Value;

                        // The later sections start from a fresh finder so no criterion from the
                        // previous lookup remains.
                        objUserFinder = new UserFinder();
                        objUserFinder.IdEntidad = idCompany;
                        objUserFinder.Email = idUser;

                        listUsers = objUserBll.SelectBySite(objUserFinder);

                        if (listUsers.Count == 0)
                        {
                            string LogMessage = Resources.LogMessages.InvalidUserName;
                            requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                            ErrorFlag = true;
                            objWSTransferParam.ErrorFlag = true;
                        }
                        else
                        {
                            objUserFirstAuthorization = listUsers[0];
                            Altova.Types.DateTime objFirstAuthorizationDate = new Altova.Types.DateTime();
                            objFirstAuthorizationDate = objEventCnfs.FirstAuthorization.First.AuthorizationDate.First.Value;
                            AuthorizationDate = objFirstAuthorizationDate.GetDateTime(true);
                            Authorized = true;
                        }

                    }

                    //Confirmacion Final
                    if (objEventCnfs.FinalConfirmation.Exists)
                    {
                        string idUser = objEventCnfs.FinalConfirmation.First.UserConfirmation.First.eMail.Value;

                        objUserFinder = new UserFinder();
                        objUserFinder.IdEntidad = idCompany;
                        objUserFinder.Email = idUser;

                        listUsers = objUserBll.SelectBySite(objUserFinder);

                        if (listUsers.Count == 0)
                        {
                            string LogMessage = Resources.LogMessages.InvalidUserName;
                            requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                            ErrorFlag = true;
                            objWSTransferParam.ErrorFlag = true;
                        }
                        else
                        {
                            objUserFinalConfirmation = listUsers[0];
                            Altova.Types.DateTime objFinalConfirmationDate = new Altova.Types.DateTime();
                            objFinalConfirmationDate = objEventCnfs.FinalConfirmation.First.ConfirmationDate.First.Value;
                            FinalConfirmationDate = objFinalConfirmationDate.GetDateTime(true);
                            FinalConfirmed = true;
                        }

                    }

                    //Autorizacion Final
                    if (objEventCnfs.FinalAuthorization.Exists)
                    {
                        string idUser = objEventCnfs.FinalAuthorization.First.UserAuthorization.First.eMail.Value;

                        objUserFinder = new UserFinder();
                        objUserFinder.IdEntidad = idCompany;
                        objUserFinder.Email = idUser;

                        listUsers = objUserBll.SelectBySite(objUserFinder);

                        if (listUsers.Count == 0)
                        {
                            string LogMessage = Resources.LogMessages.InvalidUserName;
                            requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                            ErrorFlag = true;
                            objWSTransferParam.ErrorFlag = true;
                        }
                        else
                        {
                            objUserFinalAuthorization = listUsers[0];
                            Altova.Types.DateTime objFinalAuthorizationDate = new Altova.Types.DateTime();
                            objFinalAuthorizationDate = objEventCnfs.FinalAuthorization.First.AuthorizationDate.First.Value;
                            FinalAuthorizationDate = objFinalAuthorizationDate.GetDateTime(true);
                            FinalAuthorized = true;
                        }

                    }

                    #endregion

                    // Release details are changed only when every check for this confirmation
                    // passed, which also guarantees listReleases has an element.
                    if (!ErrorFlag)
                    {
                        // Modifico release.
                        bool Duplicated = false;

                        Release objRelease = listReleases[0];

                        ReleaseDetailBLL objReleaseDetailBll = new ReleaseDetailBLL(objLoginInfo);
                        IList<ReleaseDetail> objReleaseDetail = new List<ReleaseDetail>();
                        ReleaseDetail objReleaseDetailFinder = new ReleaseDetail();

                        string ConfirmationType = objEventCnfs.ReleaseEvent.First.Release_Item2.First.Type2.First.Value;

                        // The requested line counts as firm only when its type is "WEEKLY" or
                        // "DAILY"; any other text, including a different letter case, gives false.
                        objReleaseDetailFinder.Firm = (ConfirmationType == "WEEKLY" ? true : ConfirmationType == "DAILY" ? true : false);

                        // The ReleaseDetail built here serves only as search criteria: release,
                        // firm flag, date, quantity and, when present, the accumulated quantity.
                        objReleaseDetailFinder.IdRelease = objRelease.IdRelease;

                        Altova.Types.DateTime ReleaseDetailObject = new Altova.Types.DateTime();
                        ReleaseDetailObject = objEventCnfs.ReleaseEvent.First.Release_Item2.First.Date.First.Value;
                        objReleaseDetailFinder.Date = ReleaseDetailObject.GetDateTime(true);
                        objReleaseDetailFinder.Quantity = objEventCnfs.ReleaseEvent.First.Release_Item2.First.Quantity.First.Value;

                        if (objEventCnfs.ReleaseEvent.First.Release_Item2.First.Accumulated.Exists)
                        {
                            objReleaseDetailFinder.Accumulated = objEventCnfs.ReleaseEvent.First.Release_Item2.First.Accumulated.First.Value;
                        }

                        // SelectObjectDuplicated returns the stored details matching these
                        // criteria, and each one returned is updated in the loop below.
                        objReleaseDetail = objReleaseDetailBll.SelectObjectDuplicated(objReleaseDetailFinder);

                        foreach (ReleaseDetail iReleaseDetail in objReleaseDetail)
                        {
                            ReleaseDetail objReleaseDetailA = new ReleaseDetail();
                            objReleaseDetailA = iReleaseDetail;

                            // A detail already updated earlier in this call is updated again only
                            // if ValidConfirmedReleaseDuplicate accepts this confirmation; then a
                            // new row is inserted and its returned key is written to
                            // IdReleaseDetail so the following updates and exceptions refer to
                            // that row.
                            if (Exceptions.Count > 0 && Exceptions.Contains(iReleaseDetail.IdReleaseDetail))
                            {
                                if (ValidConfirmedReleaseDuplicate(XMLDoc, objEventCnfs, PartiallyReceived))
                                {
                                    ReleaseDetail objReleaseDetailClone = new ReleaseDetail();
                                    objReleaseDetailClone = objReleaseDetailA;
                                    objReleaseDetailClone.IdReleaseDetail = objReleaseDetailBll.Insert(objReleaseDetailClone);
                                    objReleaseDetailA = objReleaseDetailClone;
                                }
                                else
                                    Duplicated = true;

                            }

                            // Duplicated is declared once per confirmation, so after one detail is
                            // judged a duplicate, every later detail of the same confirmation is
                            // logged as a duplicate too.
                            if (!Duplicated)
                            {
                                #region Asignación de campos

                                // The sections are applied in a fixed order and each one
                                // overwrites Status, so the last present section wins: first
                                // confirmation plus first authorization leaves "A", and adding a
                                // final confirmation leaves "C".
                                if (Confirmed)
                                {
                                    objReleaseDetailA.ConfirmedQuantity = objEventCnfs.FirstConfirmation.First.ConfirmationQuantity.First.Value;
                                    objReleaseDetailA.ConfirmedDate = ConfirmedDate;
                                    objReleaseDetailA.ConfirmationDate = DateTime.Now;
                                    objReleaseDetailA.Status = "C";
                                }

                                if (Authorized)
                                {
                                    objReleaseDetailA.AuthorizationDate = AuthorizationDate;
                                    objReleaseDetailA.Status = "A";
                                }

                                if (FinalConfirmed)
                                {
                                    objReleaseDetailA.FinalConfirmedQuantity = objEventCnfs.FinalConfirmation.First.ConfirmationQuantity.First.Value;
                                    objReleaseDetailA.DockCloseTime = FinalConfirmationDate;
                                    objReleaseDetailA.FinalConfirmedDate = FinalConfirmationDate;
                                    objReleaseDetailA.FinalConfirmedBy = objUserFinalConfirmation.Login;
                                    objReleaseDetailA.Status = "C";
                                    objReleaseDetailA.FinalConfirmationDate = DateTime.Now;
                                }

                                if (FinalAuthorized)
                                {
                                    objReleaseDetailA.FinalAuthorizationDate = FinalAuthorizationDate;
                                    objReleaseDetailA.FinalAuthorizedBy = objUserFinalAuthorization.Login;
                                    objReleaseDetailA.Status = "A";
                                }

                                #region Creación de excepción

                                // The first confirmation is compared with the requested line: a
                                // date before the requested date gives 160 and after it gives 159,
                                // then a smaller quantity gives 161 and a larger one 162. For
                                // example, a line for 100 units confirmed two days late with 80
                                // units records 159 and 161.
                                if (ConfirmedDate != objReleaseDetailFinder.Date || objEventCnfs.FirstConfirmation.First.ConfirmationQuantity.First.Value != objReleaseDetailFinder.Quantity)
                                {
                                    if (ConfirmedDate < objReleaseDetailFinder.Date)
                                        ErrorType = 160;

                                    if (ConfirmedDate > objReleaseDetailFinder.Date)
                                        ErrorType = 159;

                                    if (ErrorType > 0)
                                        ExceptionTrackBLL.InsertException(objReleaseDetailA.IdReleaseDetail, Enum.GetName(typeof(DocumentType), DocumentType.ReleaseEvent), false, ErrorType, -1, 8, comment);

                                    // Resetting between the date and quantity checks keeps the
                                    // date code from being written a second time as a quantity
                                    // exception.
                                    ErrorType = -1;

                                    if (objEventCnfs.FirstConfirmation.First.ConfirmationQuantity.First.Value < objReleaseDetailFinder.Quantity)
                                        ErrorType = 161; //  FirstConfirmedQuantityLessQuantity

                                    if (objEventCnfs.FirstConfirmation.First.ConfirmationQuantity.First.Value > objReleaseDetailFinder.Quantity)
                                        ErrorType = 162; //  FirstConfirmedQuantityMoreQuantity

                                    if (ErrorType > 0)
                                        ExceptionTrackBLL.InsertException(objReleaseDetailA.IdReleaseDetail, Enum.GetName(typeof(DocumentType), DocumentType.ReleaseEvent), false, ErrorType, -1, 8, comment);
                                }

                                // The final confirmation is checked against the requested line in
                                // the same way and records the same four codes.
                                if (FinalConfirmationDate != objReleaseDetailFinder.Date || objEventCnfs.FinalConfirmation.First.ConfirmationQuantity.First.Value != objReleaseDetailFinder.Quantity)
                                {
                                    ErrorType = -1;

                                    if (FinalConfirmationDate < objReleaseDetailFinder.Date)
                                        ErrorType = 160;

                                    if (FinalConfirmationDate > objReleaseDetailFinder.Date)
                                        ErrorType = 159;

                                    if (ErrorType > 0)
                                        ExceptionTrackBLL.InsertException(objReleaseDetailA.IdReleaseDetail, Enum.GetName(typeof(DocumentType), DocumentType.ReleaseEvent), false, ErrorType, -1, 8, comment);

                                    ErrorType = -1;

                                    if (objEventCnfs.FinalConfirmation.First.ConfirmationQuantity.First.Value < objReleaseDetailFinder.Quantity)
                                        ErrorType = 161; //  FirstConfirmedQuantityLessQuantity

                                    if (objEventCnfs.FinalConfirmation.First.ConfirmationQuantity.First.Value > objReleaseDetailFinder.Quantity)
                                        ErrorType = 162; //  FirstConfirmedQuantityMoreQuantity

                                    if (ErrorType > 0)
                                        ExceptionTrackBLL.InsertException(objReleaseDetailA.IdReleaseDetail, Enum.GetName(typeof(DocumentType), DocumentType.ReleaseEvent), false, ErrorType, -1, 8, comment);
                                }
                                #endregion

                                #endregion

                                // Writes all field changes to the detail before the notifications
                                // are sent.
                                objReleaseDetailBll.Update(objReleaseDetailA);

                                // A first confirmation without a final one sends the plain
                                // "Aceptar" notification; with a final confirmation as well, the
                                // overload that also receives the release is used.
                                if(Confirmed && !FinalConfirmed)
                                    SendNotification(objRelease.IdRelease, "Aceptar");
                                
                                if(Confirmed && FinalConfirmed)
                                    SendNotification(objRelease.IdRelease, "Aceptar", objRelease);

                                // Records the detail as updated, so a later confirmation in this
                                // message that matches it goes through the duplicate check above.
                                Exceptions.Add(objReleaseDetailA.IdReleaseDetail);

                            }
                            else
                            {
                                // A duplicate only adds a log result; it sets neither ErrorFlag
                                // nor objWSTransferParam.ErrorFlag.
                                string LogMessage = Resources.LogMessages.WS_ConfirmationEventDuplicate;
                                requestNode = WebServiceClass.AddLogResult(XmlDoc, requestNode, LogMessage, IdLogWebService, objLoginInfo);
                            }

                            // Overwritten for each detail, so the result reports the last detail
                            // handled, including one skipped as a duplicate.
                            objResultObjects.IdObject = objReleaseDetailA.IdReleaseDetail;
                        }
                    }

                    // Advances for every confirmation that finishes the try block, including those
                    // that were flagged and changed nothing.
                    PartiallyReceived = PartiallyReceived + 1;
                }
                catch (Exception ex)
                {
                    // Any exception is logged with the release number placed in the message
                    // template and thrown again, so the remaining confirmations are not processed
                    // and no result or XML log is returned.
                    SupplyTrackUnhandledException st = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionReleaseConfirmation.Replace("#RELEASENUMBER#", objEventCnfs.ReleaseEvent.First.ReleaseNumber.Value), ex);
                    ErrorLogBLL.InsertErrorLog(st, objLoginInfo);

                    throw st;
                }
            }

            // Returns the copy of the message with all log results appended.
            objResultObjects.XMLDoc = XmlDoc;
            return objResultObjects;
        }


        #endregion
	}
}
