using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using XmlV2Class.OperationDataStatus;
using System.Xml;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Class that manages the logic of 
    /// application for the operation data (Block/Unblock)
    /// </summary>
    public class OperationDataBLL : GenericBLL<OperationDataClass, OperationDataDAL, int, OperationDataFinder>
    {
        /// <summary>
        /// Initialize a BLL object.
        /// </summary>
        /// <param name="info">
        /// Session info object.
        /// </param>
        public OperationDataBLL(LoginInfo info)
            : base(info)
        {

        }

        /// <summary>
        /// Validates whether or not a release detail is blocked
        /// </summary>
        /// <param name="objReleaseDetail">object of release detail</param>
        /// <returns>False if the release is not blocked </returns>
        public bool IsBlocked(ReleaseDetail objReleaseDetail)
        {
            return IsBlockedReleaseEvent(objReleaseDetail.IdReleaseDetail);
        }
        /// <summary>
        /// Validates whether or not an order detail is blocked
        /// </summary>
        /// <param name="objOrdenDetalle">OrdenDetalle Object</param>
        /// <returns></returns>
        public bool IsBlocked(OrdenDetalle objOrdenDetalle)
        {
            return IsBlockedOrderDetail(objOrdenDetalle.IdPartesXOrdenCompra);
        }

        /// <summary>
        /// Validates whether or not a release is blocked
        /// </summary>
        /// <param name="objRelease">the release that will be checked</param>
        /// <returns>False if the release is not blocked </returns>
        public bool IsBlocked(Release objRelease)
        {
            return IsBlockedRelease(objRelease.IdRelease);
        }

        /// <summary>
        /// Validates whether or not an order is blocked
        /// </summary>
        /// <param name="objOrdenCompra">order that will be checked</param>
        /// <returns>False if the order is not blocked </returns>
        public bool IsBlocked(OrdenCompra objOrdenCompra)
        {
            return IsBlockedOrder(objOrdenCompra.IdOrdenCompra);
        }

        /// <summary>
        /// Validates whether or not an invoice is blocked
        /// </summary>
        /// <param name="objFactura">invoice that will be checked</param>
        /// <returns>False if the invoice is not blocked </returns>
        public bool IsBlocked(Factura objFactura)
        {
            return IsBlockedInvoice(objFactura.IdFactura);
        }

        /// <summary>
        /// Validates whether or not a transport document is blocked
        /// </summary>
        /// <param name="objDocumentoTransporte">transport document entity that will be checked</param>
        /// <returns>False if the transport document is not blocked </returns>
        public bool IsBlocked(DocumentoTransporte objDocumentoTransporte)
        {
            return IsBlockedTransportDocument(objDocumentoTransporte.IdDocumentoTransporte);
        }

        /// <summary>
        /// Validates whether or not a warehouse reception is blocked
        /// </summary>
        /// <param name="objReception">warehouse reception entity that will be checked</param>
        /// <returns>False if the warehouse reception is not blocked </returns>
        public bool IsBlocked(Reception objReception)
        {
            return IsBlockedWarehouseReception(objReception.IdReception);
        }

        /// <summary>
        /// Validates whether or not a release detail is blocked
        /// </summary>
        /// <param name="idReleaseEvent">id of the release event</param>
        /// <returns>False if the release event record is not blocked</returns>
        public bool IsBlockedReleaseEvent(int idReleaseEvent)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByReleaseEvent(idReleaseEvent);
                foreach (OperationDataClass reg in ilst)
                {
                    //return the blocked state of the first operation data record
                    return reg.Blocked;
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return false;
        }

        /// <summary>
        /// Validates whether or not an order detail is blocked
        /// </summary>
        /// <param name="idOrderDetail">id of the order detail</param>
        /// <returns>False if the order detail record is not blocked</returns>
        public bool IsBlockedOrderDetail(int idOrderDetail)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByOrderDetail(idOrderDetail);
                foreach (OperationDataClass reg in ilst)
                {
                    //return the blocked state of the first operation data record
                    return reg.Blocked;
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return false;
        }

        /// <summary>
        /// Validates whether or not an release is blocked
        /// </summary>
        /// <param name="idRelease">id of the release</param>
        /// <returns>False if the release event record is not blocked</returns>
        public bool IsBlockedRelease(int idRelease)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByRelease(idRelease);
                foreach (OperationDataClass reg in ilst)
                {
                    //return the blocked state of the first operation data record
                    return reg.Blocked;
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return false;
        }

        /// <summary>
        /// Validates if an order header is blocked
        /// </summary>
        /// <param name="idOrder">Id of the order</param>
        /// <returns>true if the order is blocked</returns>
        public bool IsBlockedOrder(int idOrder)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByOrder(idOrder);
                foreach (OperationDataClass reg in ilst)
                {
                    //return true when exists an operation data record that is blocked
                    if (reg.Blocked)
                    {
                        return reg.Blocked;
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return false;
        }

        /// <summary>
        /// validates if an invoice header is blocked
        /// </summary>
        /// <param name="idInvoice">Id of the invoice</param>
        /// <returns>true if the invoice is blocked</returns>
        public bool IsBlockedInvoice(int idInvoice)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByInvoice(idInvoice);
                foreach (OperationDataClass reg in ilst)
                {
                    //return true when exists an operation data record that is blocked
                    if (reg.Blocked)
                    {
                        return reg.Blocked;
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return false;
        }

        /// <summary>
        /// validates if a transport document header is blocked
        /// </summary>
        /// <param name="idTransportDocument">Id of the transport document</param>
        /// <returns>true if the transport document is blocked</returns>
        public bool IsBlockedTransportDocument(int idTransportDocument)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByTransportDocument(idTransportDocument);
                foreach (OperationDataClass reg in ilst)
                {
                    //return true when exists an operation data record that is blocked
                    if (reg.Blocked)
                    {
                        return reg.Blocked;
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return false;
        }

        /// <summary>
        /// validates if a warehouse reception header is blocked
        /// </summary>
        /// <param name="idReception">Id of the warehouse reception</param>
        /// <returns>true if the warehouse reception is blocked</returns>
        public bool IsBlockedWarehouseReception(int idReception)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByWarehouseReception(idReception);
                foreach (OperationDataClass reg in ilst)
                {
                    //return true when exists an operation data record that is blocked
                    if (reg.Blocked)
                    {
                        return reg.Blocked;
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return false;
        }

        #region Block

        /// <summary>
        /// block a release event
        /// </summary>
        /// <param name="objReleaseEvent">release event (release detail) that will be blocked</param>
        public void Block(ReleaseDetail objReleaseEvent, string p_remark)
        {
            BlockReleaseEvent(objReleaseEvent.IdReleaseDetail, p_remark);
        }

        /// <summary>
        /// block an order detail
        /// </summary>
        /// <param name="objOrderDetail">order Detail that will be blocked</param>
        public void Block(OrdenDetalle objOrderDetail, string p_remark)
        {
            BlockOrderDetail(objOrderDetail.IdPartesXOrdenCompra, p_remark);
        }

        /// <summary>
        /// block a release detail (release event)
        /// </summary>
        /// <param name="idReleaseEvent">Id of the release detail that will be blocked</param>
        public void BlockReleaseEvent(int idReleaseEvent, string p_remark)
        {
            OperationDataDAL dao = new OperationDataDAL();
            try
            {
                IList<OperationDataClass> ilst = new List<OperationDataClass>();
                //Get operation data, If exist's operation data with state unlocked then block
                ilst = dao.EnsureOperationDataOfReleaseEvent(new OperationDataFinder() { IdReleaseDetail = idReleaseEvent, LoginModified = li.Login });
                foreach (OperationDataClass reg in ilst)
                {
                    if (reg.IdExceptionBlocked != null)
                    {
                        ExceptionTrackBLL blockexceptionTrackBLL = new ExceptionTrackBLL(li);
                        blockexceptionTrackBLL.UpdateExceptionStatusUnsolved(reg.IdExceptionBlocked.Value);
                    }

                    if (reg.IdExceptionBlocked == null || !reg.Blocked)
                    {
                        if (reg.IdExceptionBlocked == null)
                        {
                            //Insert the exception that caused the blocking
                            ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                            reg.IdExceptionBlocked = exceptionTrackBLL.InsertException(new ExceptionTrack()
                            {
                                Compania = li.IdCompany,
                                IdCausa = 154,
                                Login = li.Login,
                                Status = string.Empty,
                                Fecha = DateTime.Now,
                                IdReleaseDetail = idReleaseEvent
                            });
                        }
                        if (!reg.Blocked) reg.Blocked = true;
                        //if blocked have to save last user that modified it
                        reg.LoginModified = li.Login;
                        reg.Remark = p_remark;

                        dao.Update(reg);
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// block an order detail
        /// </summary>
        /// <param name="idOrderDetail">Id of the order detail that will be blocked</param>
        public void BlockOrderDetail(int idOrderDetail, string p_remark)
        {
            OperationDataDAL dao = new OperationDataDAL();
            try
            {
                IList<OperationDataClass> ilst = new List<OperationDataClass>();
                //Get operation data, If exist's operation data with state unlocked then block
                ilst = dao.EnsureOperationDataOfOrderDetail(new OperationDataFinder() { IdPurchaseOrderDetail = idOrderDetail, LoginModified = li.Login });
                foreach (OperationDataClass reg in ilst)
                {
                    if (reg.IdExceptionBlocked != null)
                    {
                        ExceptionTrackBLL blockexceptionTrackBLL = new ExceptionTrackBLL(li);
                        blockexceptionTrackBLL.UpdateExceptionStatusUnsolved(reg.IdExceptionBlocked.Value);
                    }

                    if (reg.IdExceptionBlocked == null || !reg.Blocked)
                    {
                        if (reg.IdExceptionBlocked == null)
                        {
                            //Insert the exception that caused the blocking
                            ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                            reg.IdExceptionBlocked = exceptionTrackBLL.InsertException(new ExceptionTrack()
                            {
                                Compania = li.IdCompany,
                                IdCausa = 154,
                                Login = li.Login,
                                Status = string.Empty,
                                Fecha = DateTime.Now,
                                IdOrderDetail = idOrderDetail
                            });
                        }
                        if (!reg.Blocked) reg.Blocked = true;
                        //if blocked have to save last user that modified it
                        reg.LoginModified = li.Login;
                        reg.Remark = p_remark;

                        dao.Update(reg);
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// block an order header
        /// </summary>
        /// <param name="p_IdOrder">Id of the order that will be blocked</param>
        public void BlockOrderHeader(int p_IdOrder, string p_remark)
        {
            OperationDataDAL dao = new OperationDataDAL();
            try
            {
                IList<OperationDataClass> ilst = new List<OperationDataClass>();
                //Get operation data, If exist's operation data with state unlocked then block
                ilst = dao.EnsureOperationDataOfOrder(new OperationDataFinder() { IdOrder = p_IdOrder, LoginModified = li.Login });
                foreach (OperationDataClass reg in ilst)
                {
                    if (reg.IdExceptionBlocked != null)
                    {
                        ExceptionTrackBLL blockexceptionTrackBLL = new ExceptionTrackBLL(li);
                        blockexceptionTrackBLL.UpdateExceptionStatusUnsolved(reg.IdExceptionBlocked.Value);
                    }

                    if (reg.IdExceptionBlocked == null || !reg.Blocked)
                    {
                        if (reg.IdExceptionBlocked == null)
                        {
                            //Insert the exception that caused the blocking
                            ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                            reg.IdExceptionBlocked = exceptionTrackBLL.InsertException(new ExceptionTrack()
                            {
                                Compania = li.IdCompany,
                                IdCausa = 154,
                                Login = li.Login,
                                Status = string.Empty,
                                Fecha = DateTime.Now,
                                IdOrder = p_IdOrder
                            });
                        }
                        if (!reg.Blocked) reg.Blocked = true;
                        //if blocked have to save last user that modified it
                        reg.LoginModified = li.Login;
                        reg.Remark = p_remark;

                        dao.Update(reg);
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion

        #region Unblock

        /// <summary>
        /// Unblock a release detail
        /// </summary>
        /// <param name="objReleaseEvent">Release detail that will be unblocked</param>
        public void Unblock(ReleaseDetail objReleaseEvent)
        {
            UnblockReleaseEvent(objReleaseEvent.IdReleaseDetail);
        }

        /// <summary>
        /// Unblock an order detail
        /// </summary>
        /// <param name="objOrdenDetalle">order detail that will be unblocked</param>
        public void Unblock(OrdenDetalle objOrdenDetalle)
        {
            UnblockOrderDetail(objOrdenDetalle.IdPartesXOrdenCompra);
        }

        /// <summary>
        /// Unblock an order
        /// </summary>
        /// <param name="objOrdenCompra">order that will be unblocked</param>
        public void Unblock(OrdenCompra objOrdenCompra)
        {
            UnblockOrder(objOrdenCompra.IdOrdenCompra);
        }

        /// <summary>
        /// Unblock an invoice
        /// </summary>
        /// <param name="objFactura">invoice that will be unblocked</param>
        public void Unblock(Factura objFactura)
        {
            UnblockInvoice(objFactura.IdFactura);
        }

        /// <summary>
        /// Unblock a transport document
        /// </summary>
        /// <param name="objDocumentoTransporte">transport document that will be unblocked</param>
        public void Unblock(DocumentoTransporte objDocumentoTransporte)
        {
            UnblockTransportDocument(objDocumentoTransporte.IdDocumentoTransporte);
        }

        /// <summary>
        /// Unblock a warehouse reception
        /// </summary>
        /// <param name="objReception">warehouse reception that will be unblocked</param>
        public void Unblock(Reception objReception)
        {
            UnblockWarehouseReception(objReception.IdReception);
        }

        /// <summary>
        /// Unblock the operation data records registered for a release event and also updates
        /// the status of the correspondig exception pkt(s)
        /// </summary>
        /// <param name="idReleaseEvent">id of the release detail</param>
        public void UnblockReleaseEvent(int idReleaseEvent)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByReleaseEvent(idReleaseEvent);

                foreach (OperationDataClass reg in ilst)
                {
                    reg.Blocked = false;
                    reg.LoginModified = li.Login;
                    dao.Update(reg);
                    ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                    exceptionTrackBLL.UpdateExceptionStatus(reg.IdExceptionBlocked.Value);
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Unblock the operation data records registered for a order detail and also updates
        /// the status of the correspondig exception pkt(s)
        /// </summary>
        /// <param name="idOrderDetail">id of the order detail</param>
        public void UnblockOrderDetail(int idOrderDetail)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByOrderDetail(idOrderDetail);

                foreach (OperationDataClass reg in ilst)
                {
                    reg.Blocked = false;
                    reg.LoginModified = li.Login;
                    dao.Update(reg);
                    ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                    exceptionTrackBLL.UpdateExceptionStatus(reg.IdExceptionBlocked.Value);
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Unblock the operation data records registered for an order and also updates
        /// the status of the correspondig exception pkt(s)
        /// </summary>
        /// <param name="idOrder">id of the order</param>
        public void UnblockOrder(int idOrder)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByOrder(idOrder);

                foreach (OperationDataClass reg in ilst)
                {
                    reg.Blocked = false;
                    dao.Update(reg);
                    ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                    exceptionTrackBLL.UpdateExceptionStatus(reg.IdExceptionBlocked.Value);
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Unblock the operation data records registered for an invoice and also updates
        /// the status of the correspondig exception pkt(s)
        /// </summary>
        /// <param name="idInvoice">id of the invoice</param>
        public void UnblockInvoice(int idInvoice)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByInvoice(idInvoice);

                foreach (OperationDataClass reg in ilst)
                {
                    reg.Blocked = false;
                    reg.LoginModified = li.Login;
                    dao.Update(reg);
                    ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                    exceptionTrackBLL.UpdateExceptionStatus(reg.IdExceptionBlocked.Value);
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Unblock the operation data records registered for a transport document and also updates
        /// the status of the correspondig exception pkt(s)
        /// </summary>
        /// <param name="idTransportDocument">id of the transport document</param>
        public void UnblockTransportDocument(int idTransportDocument)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByTransportDocument(idTransportDocument);

                foreach (OperationDataClass reg in ilst)
                {
                    reg.Blocked = false;
                    reg.LoginModified = li.Login;
                    dao.Update(reg);
                    ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                    exceptionTrackBLL.UpdateExceptionStatus(reg.IdExceptionBlocked.Value);
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Unblock the operation data records registered for a warehouse reception and also updates
        /// the status of the correspondig exception pkt(s)
        /// </summary>
        /// <param name="idReception">id of the warehouse reception</param>
        public void UnblockWarehouseReception(int idReception)
        {
            try
            {
                OperationDataDAL dao = new OperationDataDAL();
                IList<OperationDataClass> ilst = dao.SelectByWarehouseReception(idReception);

                foreach (OperationDataClass reg in ilst)
                {
                    reg.Blocked = false;
                    reg.LoginModified = li.Login;
                    dao.Update(reg);
                    ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                    exceptionTrackBLL.UpdateExceptionStatus(reg.IdExceptionBlocked.Value);
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        #endregion

        #region XML Logic

        /// <summary>
        /// Method to insert the operation data into the database.
        /// </summary>
        /// <param name="xmlDocument">XML with the log</param>
        /// <param name="intIdLogWS">id of the WS log</param>
        /// <param name="objWsTransferParam">Object</param>
        /// <returns>Object</returns>
        public ResultObjects LoadOperationXML(XmlDocument xmlDocument, int intIdLogWS, WSTransferParam objWsTransferParam)
        {
            OperationDataStatus2 objOperationData = OperationDataStatus2.LoadFromString(xmlDocument.InnerXml);
            OperationDataListType operationData = objOperationData.OperationDataList.First;
            OperationDataListType var = operationData;
            OperationDataListType.MemberElement_OperationDataElement operationDataVar = var.OperationDataElement;

            Log log;
            if (operationData.Log2.Exists)
            {
                log = operationData.Log2.First;
            }
            else
            {
                log = operationData.Log2.Append();
            }
            foreach (OperationData regOperationData in operationDataVar)
            {
                LoadOperationData(regOperationData.Node, intIdLogWS, objWsTransferParam);
            }

            log.LogText.Append().Value = objWsTransferParam.ErrorString;
            WebServiceClass.RegisterLog(li, intIdLogWS, log.Node, objWsTransferParam.ErrorString,
                WebServiceClass.GetDocumentNumber(WebServiceType.OperationDataList, xmlDocument));

            ResultObjects result = new ResultObjects();

            XmlDocument docLog = new XmlDocument();
            docLog.LoadXml(objOperationData.Node.InnerXml);
            result.XMLDoc = docLog;

            return result;
        }

        /// <summary>
        /// Method to insert the operation data into the database.
        /// </summary>
        /// <param name="xmlNode">XML with the log</param>
        /// <param name="intIdLogWS">id of the WS log</param>
        /// <param name="objWsTransferParam">Object</param>
        public void LoadOperationData(XmlNode xmlNode, int intIdLogWS, WSTransferParam objWsTransferParam)
        {
            OperationData objOperationData = new OperationData(xmlNode);
            OperationDataClass objDataClass = new OperationDataClass();

            objDataClass.Blocked = objOperationData.Blocked.First.Value;
            objDataClass.StringDocumentType = objOperationData.DocumentType2.First.Value;

            EntidadBLL entityBLL = new EntidadBLL(li);
            try
            {
                Entidad objEntidad = entityBLL.SelectEntities(new EntidadFinder()
                {
                    NumeroEntidad = objOperationData.CompanyName.First.Value
                })[0];
                DocumentBLL documentBLL = new DocumentBLL(li);

                objDataClass.IdDocument = documentBLL.GetDocumentID(objOperationData.DocumentNumber.First.Value,
                    Document.GetCode(objDataClass.DocumentType), objEntidad.IdEntidad);

                if (objDataClass.IdDocument > 0)
                {
                    if (objOperationData.OperationDetail2.Exists)
                    {
                        DateTime date = objOperationData.OperationDetail2.First.EventDate.First.Value.GetDateTime(true);
                        string stringPart = objOperationData.OperationDetail2.First.PartNumber.First.Value;

                        OperationDetailClass objOpDetailClass = new OperationDetailClass();
                        objOpDetailClass.EventDate = date;
                        objOpDetailClass.PartNumber = stringPart;
                        objDataClass.OperationDetail = objOpDetailClass;
                    }
                    UpdateStatusDocument(objDataClass, objWsTransferParam);
                }
                else
                {
                    objWsTransferParam.ErrorFlagTrue();
                }


                if (objWsTransferParam.ErrorFlag)
                {
                    if (objOperationData.OperationDetail2.Exists)
                    {
                        WSError(objWsTransferParam,
                            objOperationData.DocumentType2.First.Value.ToString(),
                            objOperationData.DocumentNumber.First.Value.ToString(),
                            "Order Detail",
                            objOperationData.OperationDetail2.First.PartNumber.First.Value.ToString()
                        );
                    }
                    else
                    {
                        WSError(objWsTransferParam,
                            objOperationData.DocumentType2.First.Value,
                            objOperationData.DocumentNumber.First.Value.ToString()
                        );
                    }

                }
                else if (objDataClass.Blocked)
                {
                    objWsTransferParam.ErrorString = Resources.SupplyTrack.DocumentIsAlreadyBlocked.Replace("#DOCTYPE#", objOperationData.DocumentType2.First.Value.ToString());
                    objWsTransferParam.ErrorString = objWsTransferParam.ErrorString.Replace("#DOCNUM#", objOperationData.DocumentNumber.First.Value.ToString());
                }
                else
                {
                    objWsTransferParam.ErrorString = Resources.SupplyTrack.DocumentBlockingStatus.Replace("#DOCTYPE#", objOperationData.DocumentType2.First.Value.ToString());
                    objWsTransferParam.ErrorString = objWsTransferParam.ErrorString.Replace("#DOCNUM#", objOperationData.DocumentNumber.First.Value.ToString());
                    objWsTransferParam.ErrorString = objWsTransferParam.ErrorString.Replace("#STATUS#", Resources.SupplyTrack.Unlocked);
                }
            }
            catch (Exception ex)
            {
                SupplyTrackUnhandledException unhandledException = new SupplyTrackUnhandledException(ex.Message + "\n" +
                    Resources.LogMessages.WS_UnhandledExceptionOperationDataList.Replace("#DOCTYPE#", Document.GetDocumentName(objDataClass.DocumentType))
                    .Replace("#DOCNUMBER#", objOperationData.DocumentNumber.First.Value), ex);
                ErrorLogBLL.InsertErrorLog(unhandledException, li);

                throw unhandledException;
            }
        }

        #region BlockUnblock

        /// <summary>
        /// This function receive an OperationData object and then it blocks/unblocks all the related entities
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        public void UpdateStatusDocument(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            if (objOperationData.OperationDetail == null)
            {
                BUDocument(objOperationData, objWsTransferParam);
            }
            else
            {
                BUDocumentDetail(objOperationData, objWsTransferParam);
            } //else
        }

        /// <summary>
        /// This function receive an OperationData object and block/unblock a Document
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be blocked</param>
        private void BUDocument(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            switch (objOperationData.DocumentType)
            {
                case DocumentGeneralType.PurchaseOrder:
                    BUPurchaseOrder(objOperationData);
                    break;
                case DocumentGeneralType.PackingList:
                    BUTransportDocument(objOperationData, objWsTransferParam);
                    break;
                case DocumentGeneralType.Release:
                    BURelease(objOperationData, objWsTransferParam);
                    break;
                case DocumentGeneralType.Invoice:
                    BUInvoice(objOperationData, objWsTransferParam);
                    break;
                case DocumentGeneralType.WarehouseReception:
                    BUWReception(objOperationData, objWsTransferParam);
                    break;
                default: break;
            } //switch
        }

        /// <summary>
        /// This function receive an OperationData object and block/unblock a Document Detail
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be blocked</param>
        private void BUDocumentDetail(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            switch (objOperationData.DocumentType)
            {
                case DocumentGeneralType.PurchaseOrder:
                    BUPurchaseOrderWdetail(objOperationData, objWsTransferParam);
                    break;
                case DocumentGeneralType.Release:
                    BUReleaseWdetail(objOperationData, objWsTransferParam);
                    break;
                case DocumentGeneralType.PackingList:
                    BUTransportDocuentWdetail(objOperationData, objWsTransferParam);
                    break;
                case DocumentGeneralType.Invoice:
                    BUInvoiceWdetail(objOperationData, objWsTransferParam);
                    break;
                case DocumentGeneralType.WarehouseReception:
                    BUWReceptionWdetail(objOperationData, objWsTransferParam);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock an OrderHeader
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUPurchaseOrder(OperationDataClass objOperationData)
        {
            try
            {
                if (!objOperationData.Blocked)
                {
                    Unblock(new OrdenCompra() { IdOrdenCompra = objOperationData.IdDocument.Value });
                }
                else
                {
                    OrdenDetalleBLL orderDetailBLL = new OrdenDetalleBLL(li);
                    IList<OrdenDetalle> iLstOD = orderDetailBLL.SelectIdByNumber(new OrdenDetalleFinder() { IdOrden = objOperationData.IdDocument.Value });
                    foreach (OrdenDetalle regOrdenDetalle in iLstOD)
                    {
                        Block(regOrdenDetalle, string.Empty);
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock a transport document
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUTransportDocument(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                if (!objOperationData.Blocked)
                {
                    Unblock(new DocumentoTransporte() { IdDocumentoTransporte = objOperationData.IdDocument.Value });
                }
                else
                {
                    PackingListDetailBLL packingListDeatilBLL = new PackingListDetailBLL(li);
                    IList<PackingListDetail> iLstPLD = packingListDeatilBLL.SelectPackingListDetailOfTransportDocument(new PackingListDetailFinder()
                    {
                        IdTransportDocument = objOperationData.IdDocument.Value
                    });
                    if (iLstPLD.Count > 0)
                    {
                        foreach (PackingListDetail regPLD in iLstPLD)
                        {
                            IList<PackingListDetail> iLstPD = packingListDeatilBLL.Select(new PackingListDetailFinder() { IdPackingListDetail = regPLD.IdPackingListDetail });
                            if (iLstPD.Count > 0)
                            {
                                foreach (PackingListDetail regPD in iLstPD)
                                {
                                    if (objOperationData.Blocked)
                                    {
                                        Block(new OrdenDetalle() { IdPartesXOrdenCompra = regPD.IdOrderDetail }, string.Empty);
                                    }
                                    else
                                    {
                                        Unblock(new OrdenDetalle() { IdPartesXOrdenCompra = regPD.IdOrderDetail });
                                    }
                                } //foreach (PackingListDetail regPD in iLstPD)
                            } //if (iLstPD.Count > 0)
                            else
                            {
                                objWsTransferParam.ErrorFlagTrue();
                            }
                        } //foreach (PackingListDetail regPLD in iLstPLD)
                    } //if (iLstPLD.Count > 0)
                    else
                    {
                        objWsTransferParam.ErrorFlagTrue();
                    }
                } //else
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock a release
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BURelease(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                ReleaseBLL releaseBLL = new ReleaseBLL(li);

                IList<Release> iLst = releaseBLL.SelectIdOrderDetail(new ReleaseFinder()
                {
                    IdRelease = objOperationData.IdDocument.Value
                });
                foreach (Release reg in iLst)
                {
                    if (objOperationData.Blocked)
                    {
                        BlockOrderDetail(reg.IdOrderDetail, string.Empty);
                    }
                    else
                    {
                        UnblockOrderDetail(reg.IdOrderDetail);
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock an invoice
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUInvoice(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                if (!objOperationData.Blocked)
                {
                    Unblock(new Factura() { IdFactura = objOperationData.IdDocument.Value });
                }
                else
                {
                    FacturaDetalleBLL invoiceDetailBLL = new FacturaDetalleBLL(li);
                    IList<FacturaDetalle> iLst = invoiceDetailBLL.SelectAllFromInvoice(new FacturaDetalleFinder()
                    {
                        IdFactura = objOperationData.IdDocument.Value
                    });
                    foreach (FacturaDetalle reg in iLst)
                    {
                        BlockOrderDetail(reg.IdPartesXOrdenCompra, string.Empty);
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock a warehouse reception
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUWReception(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                if (!objOperationData.Blocked)
                {
                    Unblock(new Reception() { IdReception = objOperationData.IdDocument.Value });
                }
                else
                {
                    ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(li);
                    IList<ReceptionDetail> iLstPLD = receptionDetailBLL.Select(new ReceptionDetailFinder()
                    {
                        IdReception = objOperationData.IdDocument.Value
                    });

                    if (iLstPLD.Count > 0)
                    {
                        foreach (ReceptionDetail regRD in iLstPLD)
                        {
                            PackingListDetailBLL packingListDeatilBLL = new PackingListDetailBLL(li);
                            IList<PackingListDetail> iLstPL = packingListDeatilBLL.GetPackingListDetailWReception(new PackingListDetail
                            {
                                IdPackingListDetail = regRD.IdPackingListDetail
                            });

                            foreach (PackingListDetail regPL in iLstPL)
                            {
                                Block(new OrdenDetalle() { IdPartesXOrdenCompra = regPL.IdOrderDetail }, string.Empty);
                            }
                        }
                    }
                    else
                    {
                        objWsTransferParam.ErrorFlagTrue();
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock a OrderDetail
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUPurchaseOrderWdetail(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                OrdenDetalleBLL orderDeatilBLL = new OrdenDetalleBLL(li);

                IList<OrdenDetalle> iLstOD = orderDeatilBLL.Select(new OrdenDetalleFinder()
                {
                    NumeroPartePlanta = objOperationData.OperationDetail.PartNumber,
                    IdOrden = objOperationData.IdDocument.Value,
                    Compra = true,
                    SoloDetalles = true
                });
                if (iLstOD.Count > 0)
                {
                    foreach (OrdenDetalle regOD in iLstOD)
                    {
                        if (objOperationData.Blocked)
                        {
                            Block(regOD, string.Empty);
                        }
                        else
                        {
                            Unblock(regOD);
                        }
                    }
                }
                else
                {
                    objWsTransferParam.ErrorFlagTrue();
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock a transport document detail
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUTransportDocuentWdetail(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(li);
                IList<PackingListDetail> iLstPLD = packingListDetailBLL.SelectPackingListDetailOfTransportDocument(
                    new PackingListDetailFinder()
                    {
                        IdTransportDocument = objOperationData.IdDocument.Value
                    }
                );

                Parte objParte = GetPartByNumber(new Parte() { NumeroParteCompania = objOperationData.OperationDetail.PartNumber });
                if (iLstPLD.Count > 0)
                {
                    foreach (PackingListDetail regPLD in iLstPLD)
                    {
                        if (BUDetailByPackingListDetail(regPLD.IdPackingListDetail, objParte, objOperationData, objWsTransferParam))
                        {
                            objWsTransferParam.ErrorFlagFalse();
                        }
                    }
                }
                else
                {
                    objWsTransferParam.ErrorFlagTrue();
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock a release detail
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUReleaseWdetail(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                ReleaseBLL releaseBLL = new ReleaseBLL(li);
                IList<Release> iLst = releaseBLL.getReleaseByIdReleaseAndPartNum(new Release() { IdRelease = objOperationData.IdDocument.Value, PartModelNumber = objOperationData.OperationDetail.PartNumber });

                if (iLst.Count > 0)
                {
                    foreach (Release reg in iLst)
                    {
                        if (objOperationData.Blocked)
                        {
                            BlockOrderDetail(reg.IdOrderDetail, string.Empty);
                        }
                        else
                        {
                            UnblockOrderDetail(reg.IdOrderDetail);
                        }
                    }
                }
                else
                {
                    objWsTransferParam.ErrorFlagTrue();
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock a invoice detail
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUInvoiceWdetail(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                Parte objParte = GetPartByNumber(new Parte() { NumeroParteCompania = objOperationData.OperationDetail.PartNumber });

                if (objParte != null)
                {
                    FacturaDetalleBLL invoiceDetailBLL = new FacturaDetalleBLL(li);
                    IList<FacturaDetalle> iLst = invoiceDetailBLL.SelectAllFromInvoice(new FacturaDetalleFinder() { IdFactura = objOperationData.IdDocument.Value, IdPart = objParte.IdParte });

                    if (iLst.Count > 0)
                    {
                        foreach (FacturaDetalle reg in iLst)
                        {
                            if (objOperationData.Blocked)
                            {
                                BlockOrderDetail(reg.IdPartesXOrdenCompra, string.Empty);
                            }
                            else
                            {
                                UnblockOrderDetail(reg.IdPartesXOrdenCompra);
                            }
                        }
                    }
                    else
                    {
                        objWsTransferParam.ErrorFlagTrue();
                    }
                } //if (objParte != null)
                else
                {
                    objWsTransferParam.ErrorFlagTrue();
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// This function receive an OperationData object and it makes the logic for block/unblock a warehouse reception detail
        /// </summary>
        /// <param name="objOperationData">OperationData object that will be block/unblocked</param>
        private void BUWReceptionWdetail(OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            try
            {
                ReceptionDetailBLL receiptDetailBLL = new ReceptionDetailBLL(li);
                IList<ReceptionDetail> iLstPLD = receiptDetailBLL.Select(new ReceptionDetailFinder()
                {
                    IdReception = objOperationData.IdDocument.Value
                });

                Parte objParte = GetPartByNumber(new Parte() { NumeroParteCompania = objOperationData.OperationDetail.PartNumber });

                foreach (ReceptionDetail regPLD in iLstPLD)
                {
                    if (BUDetailByPackingListDetail(regPLD.IdPackingListDetail, objParte, objOperationData, objWsTransferParam))
                    {
                        objWsTransferParam.ErrorFlagFalse();
                    }
                }
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Block/unblock a detail from packing list detail
        /// </summary>
        /// <param name="IdPackingListDetail">Id of the PackingListDetail</param>
        /// <param name="objOperationData">operationData object</param>
        /// <returns>true if the block was success</returns>
        private bool BUDetailByPackingListDetail(int IdPackingListDetail, Parte objParte, OperationDataClass objOperationData, WSTransferParam objWsTransferParam)
        {
            bool blockSucessful = false;
            if (objParte != null)
            {
                PackingListDetailBLL packingListDeatilBLL = new PackingListDetailBLL(li);
                IList<PackingListDetail> iLst = null;
                switch (objOperationData.DocumentType)
                {
                    case DocumentGeneralType.PackingList:
                        iLst = packingListDeatilBLL.Select(new PackingListDetailFinder() { IdPackingListDetail = IdPackingListDetail });
                        break;
                    case DocumentGeneralType.WarehouseReception:
                        iLst = packingListDeatilBLL.GetPackingListDetailWReception(new PackingListDetail()
                        {
                            IdPackingListDetail = IdPackingListDetail
                        });
                        break;
                    default:
                        return false;
                }

                if (iLst.Count > 0)
                {

                    foreach (PackingListDetail reg in iLst)
                    {
                        OrdenDetalleBLL OrdenDetalleBLL = new OrdenDetalleBLL(li);
                        OrdenDetalle objOrdenDetalle = OrdenDetalleBLL.Select(reg.IdOrderDetail);

                        if (objOrdenDetalle != null && objParte.IdParte == objOrdenDetalle.IdParte)
                        {
                            if (objOperationData.Blocked)
                            {
                                Block(objOrdenDetalle, string.Empty);
                                objWsTransferParam.ErrorFlagFalse();
                            }
                            else
                            {
                                Unblock(objOrdenDetalle);
                                objWsTransferParam.ErrorFlagFalse();
                            }
                            return blockSucessful = true;
                        }
                    }
                }
                else
                {
                    objWsTransferParam.ErrorFlagTrue();
                }
            }
            else
            {
                objWsTransferParam.ErrorFlagTrue();
            }
            return blockSucessful;
        }

        /// <summary>
        /// Get one part by number
        /// </summary>
        /// <param name="objParte">Part object with the number</param>
        /// <returns>Object with the part</returns>
        private Parte GetPartByNumber(Parte objParte)
        {
            ParteBLL parteBLL = new ParteBLL(li);
            IList<Parte> iLstParte = parteBLL.Select(new ParteModeloFinder() { NumeroParteCompania = objParte.NumeroParteCompania });
            if (iLstParte.Count > 0)
            {
                return iLstParte[0];
            } //if (iLstParte.Count > 0)
            return null;
        }

        /// <summary>
        /// Set the W.S. Error and add informtaion to manage the error
        /// </summary>
        /// <param name="objWsTransferParam">Object with the error variables</param>
        /// <param name="strTipoDocumento">Document type</param>
        /// <param name="strNumeroDocumento">Document number</param>
        private void WSError(WSTransferParam objWsTransferParam, string strTipoDocumento,
            string strNumeroDocumento, string strTipoDetalle = null, string strNumeroDetalle = null)
        {
            objWsTransferParam.ErrorFlagTrue();
            if (strTipoDetalle != null && strNumeroDetalle != null)
            {
                objWsTransferParam.ErrorString = Resources.SupplyTrack.DocumentAndDetailNotFound.Replace("#TYPEDETAIL#", strTipoDetalle);
                objWsTransferParam.ErrorString = objWsTransferParam.ErrorString.Replace("#DETAILNUM#", strNumeroDetalle);
                objWsTransferParam.ErrorString = objWsTransferParam.ErrorString.Replace("#DOCTYPE#", strTipoDocumento);
                objWsTransferParam.ErrorString = objWsTransferParam.ErrorString.Replace("#DOCNUM#", strNumeroDocumento);
            }
            else
            {
                objWsTransferParam.ErrorString = Resources.SupplyTrack.DocumentNoFound.Replace("#DOCTYPE#", strTipoDocumento);
                objWsTransferParam.ErrorString = objWsTransferParam.ErrorString.Replace("#DOCNUM#", strNumeroDocumento);
            }
        }

        #endregion

        #endregion

        public IList<OperationDataClass> GetByDocument(OperationDataFinder objOperationDataFinder)
        {
            OperationDataDAL DAL = new OperationDataDAL();
            return DAL.SelectByDocument(objOperationDataFinder);
        }

        /// <summary>
        /// Get a list of OperationData, formatted to be used in the search form result
        /// </summary>
        /// <param name="iLstOperationData">list of operation data</param>
        /// <returns>Form result list</returns>
        public IList<FormresultOperationData> OperationDataFormResult(IList<OperationDataClass> iLstOperationData)
        {
            try
            {
                List<FormresultOperationData> iLst = new List<FormresultOperationData>();
                foreach (OperationDataClass reg in iLstOperationData)
                {
                    FormresultOperationData objFormResultOperationData = new FormresultOperationData();
                    ParteBLL objParteBLL = new ParteBLL(li);
                    Parte objParte = objParteBLL.Select(reg.IdParte);
                    OrdenDetalleBLL objOrderDetailBLL = new OrdenDetalleBLL(li);
                    OrdenDetalle objOrderDetail = objOrderDetailBLL.Select(reg.IdDetail);

                    objFormResultOperationData.IdOperationData = reg.IdOperationData;
                    objFormResultOperationData.ModelNumber = objParte.NumeroCompania;
                    objFormResultOperationData.Description = objParte.FullDescription;
                    objFormResultOperationData.DocumentNumber = reg.DocumentNumber;
                    objFormResultOperationData.LockDate = reg.ModifiedDate;
                    objFormResultOperationData.PUM = objOrderDetail.CantidadUMP;
                    objFormResultOperationData.Qty = objOrderDetail.CantidadOrden;
                    objFormResultOperationData.Requirement = reg.Remark;
                    objFormResultOperationData.StatusOperationData = reg.Blocked;

                    iLst.Add(objFormResultOperationData);
                }

                return iLst;
            }
            catch (Exception err)
            {
                throw new SupplyTrackValidationException(Resources.Errors.ErrorShowOperation, err.InnerException);
            }
        }


    }
}
