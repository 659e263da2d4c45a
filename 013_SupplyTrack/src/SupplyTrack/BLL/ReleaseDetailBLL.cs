using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;
using XmlV2Class;
using System.Xml.Xsl;
using System.Web;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.IO;
using TalmeRo.eHub.Adapter.Common;
using System.ComponentModel;
using System.Collections;
using SupplyTrack.Events;

namespace SupplyTrack.BLL
{

    public partial class ReleaseDetailBLL : GenericBLL<ReleaseDetail, ReleaseDetailDAL, int, ReleaseDetailFinder>
    {
        public ReleaseDetailBLL(LoginInfo info) : base(info)
        {
        }

        /// <summary>
        /// Metodo para obtener los ipm source load result para la grafica comparativa
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<ReleaseDetail> SelectReleaseDetailComparativeScheduledInvoiced(ReleaseDetailFinder finder)
        {
            IList<ReleaseDetail> list = new List<ReleaseDetail>();
            ReleaseDetailDAL ReleaseDetailDAL = new ReleaseDetailDAL();

            try
            {
                ReleaseDetailDAL.Map = mapper;
                finder.ComparativeChart = true;
                mapper.BeginTransaction();
                list = ReleaseDetailDAL.Select(finder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier: DAL; Location: ReleaseDetailBLL; Class=ReleaseDetailDAL; Method: SelectReleaseDetailComparativeScheduledInvoiced; " + ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Seleccion de todos los ReleaseDetails de un release
        /// </summary>
        /// <param name="param">Filtros de busqueda</param>
        /// <returns>Lista de ReleaseDetails seleccionados</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<ReleaseDetail> SelectAllFromRelease(ReleaseDetailFinder param)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            IList<ReleaseDetail> list = null;
            try
            {
                mapper.BeginTransaction();
                list = detailDAL.SelectAllFromRelease(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Determina si tiene confirmación de recogida
        /// </summary>
        /// <param name="param">Filtros de busqueda</param>
        /// <returns>Regresa true si tiene, en caso contrario false</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual bool HasPickUpConfirmation(ReleaseDetailFinder param)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            IList<ReleaseDetail> list = null;
            try
            {
                mapper.BeginTransaction();
                list = detailDAL.SelectReleaseDetailWithPickupConfirmation(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return (list != null && list.Count > 0);
        }

        /// <summary>
        /// Selecciona los ReleaseDetails de una compañia interna y de un rango de fechas
        /// </summary>
        /// <param name="param">Filtros de busqueda</param>
        /// <returns>Lista de ReleaseDetails seleccionados</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<ReleaseDetail> SelectReleaseDetailSearch(ReleaseDetailFinder param)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            IList<ReleaseDetail> list = null;
            try
            {
                mapper.BeginTransaction();
                list = detailDAL.SelectReleaseDetailSearch(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Selecciona registros duplicados ya insertados del WS de la fecha, PO y Release de talmero
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<ReleaseDetail> SelectObjectDuplicated(ReleaseDetail param)
        {
            return new ReleaseDetailDAL() { Map = mapper }.SelectObjectDuplicated(param);
        }

        /// <summary>
        /// Selecciona todos los ReleaseDetails (Release Event") que se realizaron de una orden de compra especifica
        /// </summary>
        /// <param name="param">Filtros de busqueda</param>
        /// <returns>Lista de ReleaseDetails (Release Event") seleccionados</returns>
        public IList<ReleaseDetail> SelectAllReleaseDetailByOrderDetail(ReleaseDetailFinder param)
        {
            return new ReleaseDetailDAL() { Map = mapper }.SelectAllReleaseDetailByOrderDetail(param);
        }

        /// <summary>
        /// Selecciona todos los ReleaseDetails (Release Event") que se realizaron de una orden de compra especifica
        /// </summary>
        /// <param name="param">Filtros de busqueda</param>
        /// <returns>Lista de ReleaseDetails (Release Event") seleccionados</returns>
        public IList<ReleaseDetail> SelectNextAndPreviousReleaseDetailByOrderDetail(ReleaseDetailFinder param)
        {
            return new ReleaseDetailDAL() { Map = mapper }.SelectNextAndPreviousReleaseDetailByOrderDetail(param);
        }

        public IList<ReleaseDetail> SelectAvailableReleaseEvents(ReleaseDetailFinder param)
        {
            return new ReleaseDetailDAL() { Map = mapper }.SelectAvailableReleaseEvents(param);
        }

        public ReleaseDetail SelectObjectReleaseDetailWithAvailableQty(int idReleaseDetail)
        {
            return new ReleaseDetailDAL() { Map = mapper }.SelectObjectReleaseDetailWithAvailableQty(idReleaseDetail);
        }

        public bool HasPrePacking(int idReleaseDetail)
        {
            var x = new ReleaseDetailDAL() { Map = mapper }.SelectReleaseDetailObjectWithPrePacking(idReleaseDetail);
            if (x != null)
                return x.IdPrePackingListDetail > 0;
            else
                return false;
        }

        public int InsertWSObjectReleaseDetail(ReleaseDetail param)
        {
            return new ReleaseDetailDAL() { Map = mapper }.InsertWSObjectReleaseDetail(param);
        }

        /// <summary>
        /// Selecciona ReleaseDetails (Release Event") de un orden de detalle
        /// </summary>
        /// <param name="param">Filtros de busqueda</param>
        /// <returns>Lista de ReleaseDetails (Release Event") seleccionados</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<ReleaseDetail> SelectByOrderDetail(ReleaseDetailFinder param)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            IList<ReleaseDetail> list = null;
            try
            {
                mapper.BeginTransaction();
                list = detailDAL.SelectByOrderDetail(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Selecciona el primer release event de un release event
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ReleaseDetail SelectTopReleaseDetail(int idRelease)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            ReleaseDetail obj = new ReleaseDetail();
            try
            {
                mapper.BeginTransaction();
                obj = detailDAL.SelectTopReleaseDetail(idRelease);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return obj;
        }

        /// <summary>
        /// Seleccina ReleaseDetails de un release con FinalConfirmationDate Y FinalConfirmedQuantity con valores
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public IList<ReleaseDetail> SelectReleaseDetailForPrePacking(int idRelease)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            IList<ReleaseDetail> list;
            try
            {
                mapper.BeginTransaction();
                list = detailDAL.SelectReleaseDetailForPrePacking(idRelease);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Selecciona los Release Events que no tengan Pre-Packing Events asociados
        /// </summary>
        /// <param name="idSupplier"> Id del Supplier a buscar</param>
        /// <returns> Lista con los Release Events</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public IList<ReleaseDetail> SelectReleaseDetailWithoutPrePackingDetail(int idSupplier)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            IList<ReleaseDetail> list;
            try
            {
                mapper.BeginTransaction();
                list = detailDAL.SelectReleaseDetailWithoutPrePackingDetail(idSupplier);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Selecciona los Release Events que no tengan pre - Packing Events realizados
        /// </summary>
        /// <param name="idRelease"> Id del Release a buscar</param>
        /// <returns> Lista con los Release Events Encontrados</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public IList<ReleaseDetail> SelectReleaseDetailPendingPrePacking(int idRelease)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            IList<ReleaseDetail> list;
            try
            {
                mapper.BeginTransaction();
                list = detailDAL.SelectReleaseDetailPendingPrePacking(idRelease);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Selecciona el ReleaseDetail que corresponde a un release
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<ReleaseDetail> SelectReleaseDetailByNumber(ReleaseDetailFinder param)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            IList<ReleaseDetail> list = null;
            list = detailDAL.SelectDetailByReleaseNumber(param);
            return list;
        }





        /// <summary>
        /// Actualiza los datos de la confirmacion
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void UpdateReleaseDetail(ReleaseDetail param)
        {
            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.UpdateReleaseDetail(param);
        }


        /// <summary>
        /// Actualiza los datos de la confirmacion y el estatus del evento
        /// </summary>
        /// <param name="param"></param>       
        public void UpdateAllReleaseDetailStatus(ReleaseDetail param)
        {
            try
            {
                ReleaseDetailDAL detailDAL = new ReleaseDetailDAL() { Map = mapper };
                detailDAL.UpdateAllReleaseDetailStatus(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReleaseDetailBLL.cs; Class:ReleaseDetailDAL; Method:UpdateAllReleaseDetailStatus;\n" + ex.Message);
            }

        }


        /// <summary>
        /// Actualiza el estatus del evento
        /// </summary>
        /// <param name="param"></param>       
        public void UpdateReleaseDetailStatus(ReleaseDetail param)
        {
            try
            {
                ReleaseDetailDAL detailDAL = new ReleaseDetailDAL() { Map = mapper };
                detailDAL.UpdateReleaseDetailStatus(param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReleaseDetailBLL.cs; Class:ReleaseDetailDAL; Method:UpdateReleaseDetailStatus;\n" + ex.Message);
            }

        }


        public IList<ReleaseDetail> SelectObjectReleaseBilled(ReleaseDetail param)
        {
            return new ReleaseDetailDAL() { Map = mapper }.SelectObjectReleaseBilled(param);
        }



        /// <summary>
        /// Determina si se esta en el tiempo de espera para notificar un retraso en el release evento por confirmar
        /// </summary>
        /// <param name="idReleaseDetail">Evento a verificar</param>
        /// <returns></returns>
        public bool IsInSecondConfirmationPeriod(int idReleaseDetail)
        {
            PartsXSupplierFinder finder = new PartsXSupplierFinder();
            PartsXSupplierBLL partBLL = new PartsXSupplierBLL(li);
            PartsXSupplier part;
            int days;
            ReleaseDetail detail = Select(idReleaseDetail);
            finder.IdRelease = detail.IdRelease;
            part = partBLL.SelectDaysNotification(finder);
            days = part.DaysNotification;
            DateTime date;
            if (detail.ConfirmedDate != null && detail.ConfirmedDate != DateTime.MinValue)
                date = detail.ConfirmedDate.Value;
            else
                date = detail.Date.Value;
            return true;
        }



        /// <summary>
        /// Revisa si el release event ya fue facturado
        /// </summary>
        /// <param name="idReleaseDetail">evento a verificar</param>
        /// <returns>true si tiene detalle de factura, false si no lo tiene</returns>
        public bool IsReleaseDetailInvoiced(int idReleaseDetail)
        {
            try
            {
                ReleaseDetail detail = new ReleaseDetailDAL() { Map = mapper }.SelectReleaseDetailInvoiced(idReleaseDetail);
                return detail.IdInvoiceDetail > 0;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReleaseDetailBLL.cs; Class:ReelaseDetailDAL; Method:SelectReleaseDetailInvoiced;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Marca el release event de cita confirmación como autorizado
        /// </summary>
        /// <param name="detail">Evento a modificar</param>
        /// <param name="date"> Fecha para la confirmacion del evento</param>
        public void Authorize(ReleaseDetail detail, DateTime? date)
        {
            if ((detail.Status == "C" && !detail.FinalConfirmedDate.HasValue) || (detail.Status == "R" && !detail.FinalAuthorizationDate.HasValue))
            {
                detail.Status = "A";
                if (date != null)
                {
                    detail.AuthorizationDate = date;
                }
                else
                {
                    detail.AuthorizationDate = DateTime.Now;
                }
                UpdateReleaseDetailStatus(detail);
            }
        }



        /// <summary>
        /// Marca el release event de cita final como autorizado
        /// </summary>
        /// <param name="detail">evento a modificar</param>
        public void AuthorizeFinal(ReleaseDetail detail, DateTime? date)
        {
            if ((detail.Status == "C" && detail.FinalConfirmedDate.HasValue) || (detail.Status == "R" && detail.FinalAuthorizationDate.HasValue))
            {
                detail.Status = "A";
                if (date != null)
                {
                    detail.FinalAuthorizationDate = date;
                }
                else
                {
                    detail.FinalAuthorizationDate = DateTime.Now;
                }
                detail.FinalAuthorizedBy = li.Login;
                UpdateReleaseDetailStatus(detail);
            }
        }
        /// <summary>
        /// Marca el release event de cita final como rechazado
        /// </summary>
        /// <param name="detail">evento a modificar</param>
        public void RejectFinal(ReleaseDetail detail)
        {
            if ((detail.Status == "C" && detail.FinalConfirmedDate.HasValue) || (detail.Status == "A" && detail.FinalAuthorizationDate.HasValue))
            {
                detail.Status = "R";
                detail.FinalAuthorizationDate = DateTime.Now;
                detail.FinalAuthorizedBy = li.Login;
                UpdateReleaseDetailStatus(detail);
            }
        }



        /// <summary>
        /// Cancela un Event 
        /// </summary>
        /// <param name="detail">Event a Cancelar</param>
        public void Cancel(ReleaseDetail detail)
        {
            if (detail.Status == "A" && detail.FinalAuthorizationDate != null && CanCancelEvent(detail))
            {
                detail.Status = "S";
                detail.CancelationDate = DateTime.Now;
                UpdateReleaseDetailStatus(detail);
            }
            else
            {
                throw new SupplyTrackValidationException("InvalidEventsCancelation");
            }
        }


        public bool CanCancelEvent(ReleaseDetail detail)
        {
            SettingsBLL sBLL = new SettingsBLL(li);
            int hours = sBLL.SelectEventCancellationTime(li.IdCompany);
            if (detail.Status == "A" && detail.FinalAuthorizationDate.HasValue && DateTime.Now < detail.FinalAuthorizationDate.Value.AddHours(hours) && detail.FinalAuthorizationDate.Value.AddHours(hours) < detail.ConfirmedDate.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Marca el release event de cita confirmación como rechazado
        /// </summary>
        /// <param name="detail">evento a modificar</param>
        public void Reject(ReleaseDetail detail)
        {
            if ((detail.Status == "C" && !detail.FinalConfirmedDate.HasValue) || (detail.Status == "R" && !detail.FinalAuthorizationDate.HasValue))
            {
                detail.Status = "R";
                detail.AuthorizationDate = DateTime.Now;
                UpdateReleaseDetailStatus(detail);
            }
        }

        /// <summary>
        /// Autoriza automaticamente un release event si cumple con el porcentaje de tolerancia
        /// </summary>
        /// <param name="IdReleasDetail"></param>
        /// <returns></returns>
        public bool AutomaticAuthorization(int IdReleasDetail)
        {
            bool ban = false;
            ReleaseDAL dal = new ReleaseDAL();
            dal.Map = mapper;


            ReleaseDetail current = this.Select(IdReleasDetail);
            PartsXSupplier part = dal.SelectPartRelatedToRelease(current.IdRelease);
            decimal qty = current.ConfirmedQuantity;
            decimal max = qty * (part.Tolerance / 100);
            decimal Top = qty + max;
            decimal Bottom = qty - max;
            DateTime date = current.ConfirmedDate.Value;
            DateTime finaldate = current.FinalConfirmedDate.Value;

            decimal finalqty = current.FinalConfirmedQuantity;


            if (finalqty <= Top && finalqty >= Bottom && date.Date == finaldate.Date && HasPrePacking(current.IdReleaseDetail))
            {
                this.AuthorizeFinal(current, finaldate);
                ban = true;
            }
            return ban;
        }

        public void UpdateReleaseFinalConfirmation(ReleaseDetail param)
        {
            new ReleaseDetailDAL() { Map = mapper }.UpdateReleaseFinalConfirmation(param);
        }

        /// <summary>
        /// Actualizar la confirmación del release event cuando el release ha sido cerrado.
        /// </summary>
        /// <param name="param"></param>
        public void UpdateReleaseConfirmationWhenIsClosed(ReleaseDetail param)
        {
            new ReleaseDetailDAL() { Map = mapper }.UpdateReleaseConfirmationWhenIsClosed(param);
        }

        /// <summary>
        /// Metodo para sacar todos los Release Events que vienen de XML de TalmeRo
        /// </summary>
        /// <returns></returns>
        public IList<ObjectWS> SelectPurchaseReleasesWS()
        {
            ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
            releaseDetailDAL.Map = mapper;
            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            releaseDetailFinder.IdCompany = li.IdCompany;

            try
            {
                return releaseDetailDAL.SelectPurchaseReleasesWS(releaseDetailFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Obtiene un registro donde la fecha programada sea igual a la pasada.
        /// </summary>
        /// <param name="obj">Objeto que contiene la fecha, release.</param>
        /// <returns>Regresa registro.</returns>
        public ReleaseDetail SelectReleaseDetailByReleaseDate(ReleaseDetail obj)
        {
            ReleaseDetailDAL dal = new ReleaseDetailDAL();
            return dal.SelectReleaseDetailByReleaseDate(obj);
        }

        #region Integracion XML
        public System.Xml.XmlDocument GenerateXMLConfirmation(int idReleaseDetail)
        {
            try
            {
                System.Xml.XmlDocument xmlConfirmation = new System.Xml.XmlDocument();
                ReleaseDetailBLL releaseBLL = new ReleaseDetailBLL(this.li);
                ReleaseDetail release = new ReleaseDetail();
                release = releaseBLL.Select(idReleaseDetail);

                ReleaseBLL rBLL = new ReleaseBLL(this.li);
                XmlV2Class.Release_Confirmation.Release_Confirmation2 doc = XmlV2Class.Release_Confirmation.Release_Confirmation2.CreateDocument();
                SupplyTrack.Objects.Release obj = new SupplyTrack.Objects.Release();
                obj.IdRelease = release.IdRelease;
                obj = rBLL.SelectReleaseById(obj);
               
                XmlV2Class.Release_Confirmation.EventReleaseConfirmationsType ReleaseConfirmation = doc.EventReleaseConfirmations.Append();
                XmlV2Class.Release_Confirmation.EventConfirmation eventConfirmation = ReleaseConfirmation.EventReleaseConfirmation.Append();
                //Se agregan los datos del Release
                XmlV2Class.Release_Confirmation.Release_ItemReference _ItemReference = eventConfirmation.ReleaseEvent.Append();
                _ItemReference.ReleaseNumber.Value = obj.Number;

                OrdenDetalleBLL odBLL = new OrdenDetalleBLL(this.li);
                SupplyTrack.Objects.OrdenDetalle od = new SupplyTrack.Objects.OrdenDetalle();
                od = odBLL.Select(obj.IdOrderDetail);
                _ItemReference.Item.Value = od.Item.ToString();
                //Se agrega en numero de PO
                OrdenCompraBLL oBLL = new OrdenCompraBLL(this.li);
                SupplyTrack.Objects.OrdenCompra purchaseOrder = new SupplyTrack.Objects.OrdenCompra();
                purchaseOrder = oBLL.SelectPurchaseOrderNumberById(od.IdOrden);
                _ItemReference.OrderNumber.Value = purchaseOrder.NumeroOrden;
                EntidadBLL eBLL = new EntidadBLL(this.li);
                SupplyTrack.Objects.Entidad entidad = new SupplyTrack.Objects.Entidad();
                entidad = eBLL.Select(obj.IdCompany);
                _ItemReference.CompanyNumber.Value = entidad.NumeroEntidad;
                //Se envian los datos del release item
                XmlV2Class.Release_Confirmation.Release_Item release_item = _ItemReference.Release_Item2.Append();
                release_item.Type2.Append().Value = "DAILY";
                if (release.Date != null)
                {
                    DateTime fecha = DateTime.Parse(release.Date.ToString());
                    string temp = fecha.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    release_item.Date.Append().Value = Altova.Types.DateTime.Parse(temp);
                }
                release_item.Quantity.Append().Value = release.Quantity;
                release_item.Accumulated.Append().Value = release.Accumulated;
                //Se obtienen los datos de la confirmaciones
                XmlV2Class.Release_Confirmation.Confirmation confirmation = eventConfirmation.FinalConfirmation.Append();
                if (release.FinalConfirmationDate != null)
                {
                    DateTime fechaConfirmacion = DateTime.Parse(release.FinalConfirmationDate.ToString());
                    string temp = fechaConfirmacion.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    confirmation.ConfirmationDate.Append().Value = Altova.Types.DateTime.Parse(temp);
                }
                confirmation.ConfirmationQuantity.Append().Value = release.FinalConfirmedQuantity;
                UserBLL UBLL = new UserBLL(this.li);
                UserFinder userFinder = new UserFinder();
                userFinder.Login = release.FinalAuthorizedBy;
                IList<User> list = UBLL.SelectByLogin(userFinder);
                if (list != null)
                {
                    XmlV2Class.Release_Confirmation.User user = confirmation.UserConfirmation.Append();
                    if (list.Count > 0)
                    {
                        user.LastName.Value = ".";
                        user.FirstName.Value = list[0].Name;
                        user.eMail.Value = list[0].Email;
                    }
                }
                string xml = doc.SaveToString(true);
                xmlConfirmation.LoadXml(xml);
                System.IO.Stream strm = new System.IO.MemoryStream();
                strm = TransformXML(xmlConfirmation);
                if (strm == null)
                {
                    this.messageExeption = "Release Detail can't send to TalmeRo";
                    return null;
                }
                SupplyTrack.Servicios.Classes.WSTalmero ws = new SupplyTrack.Servicios.Classes.WSTalmero();
                if (!ws.Send(strm))
                {
                    this.messageExeption = "Release Detail can't send to TalmeRo";
                    return null;
                }

                return xmlConfirmation;
            }
            catch (Exception ex)
            {
                this.messageExeption = "Release can't send to TalmeRo" + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Se genera el la confirmación enviada desde el XML y se conviert al esquema de TalmeRo pasa generar la confirmación.
        /// </summary>
        /// <param name="objPODetail"></param>
        /// <returns></returns>
        public bool SendConfirmationToTalmeRo(SupplyTrack.Objects.OrdenDetalle objPODetail)
        {
            System.Xml.XmlDocument xmlConfirmation = new System.Xml.XmlDocument();
            //add doc
            XmlV2Class.Release_Confirmation.Release_Confirmation2 doc = XmlV2Class.Release_Confirmation.Release_Confirmation2.CreateDocument();
            XmlV2Class.Release_Confirmation.EventReleaseConfirmationsType ReleaseConfirmation = doc.EventReleaseConfirmations.Append();
            XmlV2Class.Release_Confirmation.EventConfirmation eventConfirmation = ReleaseConfirmation.EventReleaseConfirmation.Append();
            //Se agregan los datos del Release
            XmlV2Class.Release_Confirmation.Release_ItemReference _ItemReference = eventConfirmation.ReleaseEvent.Append();

            //Se agrega en numero de PO
            OrdenCompraBLL oBLL = new OrdenCompraBLL(this.li);
            SupplyTrack.Objects.OrdenCompra purchaseOrder = new SupplyTrack.Objects.OrdenCompra();
            purchaseOrder = oBLL.SelectPurchaseOrderNumberById(objPODetail.IdOrden);
            string releaseNumber = purchaseOrder.NumeroOrden + "-" + objPODetail.Item;
            _ItemReference.ReleaseNumber.Value = releaseNumber;
            _ItemReference.Item.Value = objPODetail.Item.ToString();
            _ItemReference.OrderNumber.Value = purchaseOrder.NumeroOrden;
            EntidadBLL eBLL = new EntidadBLL(this.li);
            SupplyTrack.Objects.Entidad entidad = new SupplyTrack.Objects.Entidad();

            entidad = eBLL.Select(purchaseOrder.IdCompania);


            _ItemReference.CompanyNumber.Value = entidad.NumeroEntidad;
            //Se envian los datos del release item
            XmlV2Class.Release_Confirmation.Release_Item release_item = _ItemReference.Release_Item2.Append();
            release_item.Type2.Append().Value = "DAILY";
            if (purchaseOrder.FechaCreacion != null)
            {
                DateTime fecha = DateTime.Parse(purchaseOrder.FechaCreacion.ToString());
                string temp = fecha.ToString("yyyy-MM-ddTHH:mm:ssZ");
                release_item.Date.Append().Value = Altova.Types.DateTime.Parse(temp);
            }

            release_item.Quantity.Append().Value = objPODetail.CantidadUMC;
            release_item.Accumulated.Append().Value = decimal.Parse("0.0");
            //Se obtienen los datos de la confirmaciones
            XmlV2Class.Release_Confirmation.Confirmation confirmation = eventConfirmation.FinalConfirmation.Append();
            DateTime nowDate = DateTime.Now;
            string temp2 = nowDate.ToString("yyyy-MM-ddTHH:mm:ssZ");
            confirmation.ConfirmationDate.Append().Value = Altova.Types.DateTime.Parse(temp2);

            confirmation.ConfirmationQuantity.Append().Value = objPODetail.CantidadUMC;
            UserBLL UBLL = new UserBLL(this.li);
            UserFinder userFinder = new UserFinder();
            userFinder.Login = this.li.Login;
            IList<User> list = UBLL.SelectByLogin(userFinder);
            if (list != null)
            {
                XmlV2Class.Release_Confirmation.User user = confirmation.UserConfirmation.Append();
                if (list.Count > 0)
                {
                    user.LastName.Value = ".";
                    user.FirstName.Value = list[0].Name;
                    user.eMail.Value = list[0].Email;
                }
            }
            string xml = doc.SaveToString(true);
            xmlConfirmation.LoadXml(xml);
            System.IO.Stream strm = new System.IO.MemoryStream();
            //convert to schema TalmeRo
            strm = TransformXML(xmlConfirmation);
            if (strm == null)
            {
                throw new Exception("The Release Event(Order Detail) cannot be sent to TalmeRo");
            }
            //call TalmeRo WS
            SupplyTrack.Servicios.Classes.WSTalmero ws = new SupplyTrack.Servicios.Classes.WSTalmero();
            return ws.Send(strm);
        }
        /// <summary>
        /// Transforma el xml de la confirmación de la SupplyTrack al formato de TalmeRo
        /// </summary>
        /// <param name="xmlIN"></param>
        /// <returns></returns>
        public System.IO.Stream TransformXML(System.Xml.XmlDocument xmlIN)
        {
            try
            {
                String XMLTransformPath = HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MappingMapToOrderConfirmation.xslt");
                XsltArgumentList args = new XsltArgumentList();
                args.AddParam("RunDate", "", DateTime.Now);
                // Load the input XML and the transform
                XslCompiledTransform xsl = new XslCompiledTransform();
                xsl.Load(XMLTransformPath);
                System.IO.Stream strm = new System.IO.MemoryStream();
                // Transform XML file
                xsl.Transform(xmlIN.CreateNavigator(), args, strm);
                if (strm.Position > 0)
                    strm.Position = 0;

                return strm;
            }
            catch (Exception ex)
            {
                this.messageExeption = "Release Event can't send to TalmeRo" + ex.Message;
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Recupera el release relacionado al releasedetail
        /// </summary>
        /// <param name="IdReleaseDetail">id del releasedetail a consultar</param>
        /// <returns>Regresa el idRelease del ReleaseDetail</returns>
        public int GetReleaseByReleaseDetail(int IdReleaseDetail)
        {
            ReleaseDetailBLL detailBLL = new ReleaseDetailBLL(this.li);
            ReleaseDetail obj = new ReleaseDetail();
            obj = detailBLL.Select(IdReleaseDetail);
            if (obj != null)
                return obj.IdRelease;
            else
                return 0;
        }

        /// <summary>
        /// Selecciona el id de un release en base a un releasedetail
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int SelectIdRelease(ReleaseDetail obj)
        {
            ReleaseDetailDAL dal = new ReleaseDetailDAL();
            return dal.SelectIdRelease(obj);
        }
        public bool UpdateReleaseFinalConfirmationWhenIsConfirmed(int IdRelease)
        {
            ReleaseDetail obj = new ReleaseDetail();
            ReleaseDetailDAL dal = new ReleaseDetailDAL();
            ReleaseDetailBLL BLL = new ReleaseDetailBLL(li);
            IList<ReleaseDetail> list = new List<ReleaseDetail>();
            try
            {
                list = BLL.SelectAllFromRelease(new ReleaseDetailFinder() { IdRelease = IdRelease });
                foreach (ReleaseDetail ren in list)
                {
                    obj.IdRelease = ren.IdRelease;
                    obj.IdReleaseDetail = ren.IdReleaseDetail;
                    obj.FinalConfirmedDate = ren.ConfirmedDate;
                    obj.FinalConfirmedQuantity = ren.ConfirmedQuantity;
                    obj.FinalConfirmationDate = ren.ConfirmationDate;
                    obj.FinalAuthorizationDate = ren.AuthorizationDate;
                    dal.UpdateReleaseFinalConfirmationWhenIsConfirmed(obj);

                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void FinalConfirmationReleaseEventToShipNotification(int IdReleaseDetail)
        {
            ReleaseDetail current = this.Select(IdReleaseDetail);

            //Se envia la notificación que el ReleaseEvent no tiene cita final y ya se vencieron los dias de espera

            //Si el release event no tiene FinalConfirmationDate entonces no tiene cita de confirmación final
            if (!current.FinalConfirmationDate.HasValue)
            {

                PartsXSupplierBLL partsBLL = new PartsXSupplierBLL(li);
                PartsXSupplierFinder partsFinder = new PartsXSupplierFinder();
                //Se buscan los dias de espera configurados para el release
                partsFinder.IdRelease = current.IdRelease;
                PartsXSupplier part = partsBLL.SelectDaysNotification(partsFinder);

                if (current.ConfirmedDate.HasValue && part != null && part.DaysNotification > 0)
                {
                    //Se extrae la fecha de cita confirmación
                    DateTime date = current.ConfirmedDate.Value;
                    //Se re calcula la fecha restando los días de espera configurados en el release
                    DateTime normalReleaseEventDate = date.AddDays(0 - part.DaysNotification);
                    //Si la fecha actual no ha pasado la fecha de cita confirmación - días de espera
                    //o ya alcanzó la fecha de cita confirmación se revisa si procede la notificación
                    if (!(DateTime.Now.CompareTo(normalReleaseEventDate) > 0) || DateTime.Now.CompareTo(current.ConfirmedDate.Value) >= 0)
                    {
                        //Envio de notificacion
                        //Si la fecha actual es mayor a la de cita confirmacion del evento
                        if (DateTime.Now.CompareTo(current.ConfirmedDate.Value) > 0)
                        {
                            using (ReleaseEventNotConfimed release = new ReleaseEventNotConfimed())
                            {
                                release.IdReleaseDetail = IdReleaseDetail;
                            }
                        }
                    }
                }
            }
        }
        public void TickCheckPendignReleaseEventsToConfirm(TaskControl control)
        {
            EntidadDAL DAL = new EntidadDAL();

            ReleaseDetailDAL detailDAL = new ReleaseDetailDAL();
            detailDAL.Map = mapper;
            IList<ReleaseDetail> details;
            foreach (Entidad entidad in DAL.SelectAllCompanies())
            {
                details = detailDAL.GetCompanyReleaseEventsToConfirm(entidad.IdEntidad);

                foreach (ReleaseDetail current in details)
                {
                    try
                    {
                        FinalConfirmationReleaseEventToShipNotification(current.IdReleaseDetail);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Insert(ex);
                    }

                    if (control.Cancel)
                    {
                        break;
                    }
                }
                if (control.Cancel)
                {
                    break;
                }
            }
        }
    }
}
