using System;
using System.ComponentModel;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Web;
using SupplyTrack.Exceptions;
using System.Linq;



namespace SupplyTrack.BLL
{
   public class TransferInvoiceBrokerBLL : GenericBLL<TransferInvoiceBroker, TransferInvoiceBrokerDAL, int, TransferInvoiceBrokerFinder>
   {

       public TransferInvoiceBrokerBLL(LoginInfo loginInfo)
           : base(loginInfo){}

       public int ValidCompany(string CompanyNumber)
       {
           int retValue = -1;
           EntidadFinder locEntity = new EntidadFinder();
           locEntity.NumeroEntidad = CompanyNumber;
           locEntity.Tipo = 'C';
           IList<Compania> locCompanies = SelectCompanyNumber(locEntity);
           if (locCompanies.Count > 0)
           {
               retValue = locCompanies[0].IdEntidad;
           }
           return retValue;         
       }

       /// <summary>
       /// Selecciona los datos de la COMPAÑIA por su Número, esta Complrecla 
       /// filtra por Tipo de Registro
       /// </summary>
       [DataObjectMethod(DataObjectMethodType.Select, false)]
       public virtual IList<Compania> SelectCompanyNumber(EntidadFinder param)
       {
           TransferInvoiceBrokerDAL daObj = new TransferInvoiceBrokerDAL();
           daObj.Map = mapper;

           IList<Compania> Entity = null;

           try
           {
               mapper.BeginTransaction();
               Entity = daObj.SelectCompanyNumber(param);
               mapper.CommitTransaction();
           }
           catch (SupplyTrackException e)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw e;
           }
           catch (Exception ex)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login,
                   HttpContext.Current.Request.Url.AbsoluteUri);
           }

           return Entity;
       }

       public int ValidChildEntityRFC(int IdParentEntity, string ChildEntityRFC, char ChildType)
       {
           int retValue = -1;
           EntidadFinder locEntity = new EntidadFinder();
           locEntity.IdEntidad = IdParentEntity;
           locEntity.RFC = ChildEntityRFC;
           locEntity.Type = ChildType.ToString();
           IList <Entidad> locEntities = SelectChildEntityRFC(locEntity);
           if (locEntities.Count > 0)
           {
               retValue = locEntities[0].IdEntidad;
           }
           return retValue;
       }

       [DataObjectMethod(DataObjectMethodType.Select, false)]
       public IList<Entidad> SelectChildEntityRFC(EntidadFinder param)
       {
           TransferInvoiceBrokerDAL daObj = new TransferInvoiceBrokerDAL();
           daObj.Map = mapper;

           IList<Entidad> Entity = null;

           try
           {
               mapper.BeginTransaction();
               Entity = daObj.SelectChildEntityRFC(param);
               mapper.CommitTransaction();
           }
           catch (SupplyTrackException e)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw e;
           }
           catch (Exception ex)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login,
                   HttpContext.Current.Request.Url.AbsoluteUri);
           }

           return Entity;
       }

       /// <summary>
       /// Funcion que valida la existencia de la factura por por Numero de Factura, Numero de Compañía y Numero de Proveedor.
       /// </summary>
       public int ValidInvoice(int idCompany, int idSupplier, string invoiceNumber)
       {
           int retValor = -1;
           IList<TransferInvoiceBroker> locInvoice;
           TransferInvoiceBrokerFinder locFinder = new TransferInvoiceBrokerFinder();
           locFinder.IdCompany = idCompany;
           locFinder.IdSupplier = idSupplier;
           locFinder.InvoiceNumber = invoiceNumber;
           locInvoice = Select(locFinder);
           if (locInvoice.Count > 0)
           {
               retValor = locInvoice[0].IdInvoice;
           }
           return retValor;
       }

       public int ValidLocationAddress(int IdCompany, string LocationStreet, string LocationCity, string LocationState, string LocationCountry, string LocationPC)
       {
           int retValue = -1;
           IList<Ubicacion> locLocations;
           UbicacionFinder locFinder = new UbicacionFinder();
           locFinder.IdEntidad = IdCompany;
           locFinder.Address = LocationStreet;
           locFinder.CityName = LocationCity;
           locFinder.CountryName = LocationCountry;
           locFinder.StateName = LocationState;
           locFinder.PostalCode = LocationPC;

           locLocations = this.SelectLocationOfCompanyByAddress(locFinder);
           if (locLocations.Count > 0)
           {
               retValue = locLocations[0].IdUbicacion;
           }
           else
           {
               locLocations = this.SelectDefaultLocationOfCompany(locFinder);
               if (locLocations.Count > 0)
               {
                   retValue = locLocations[0].IdUbicacion;
               }
           }
           return retValue;
       }

       [DataObjectMethod(DataObjectMethodType.Select, false)]
       public IList<Ubicacion> SelectLocationOfCompanyByAddress(UbicacionFinder param)
       {
           TransferInvoiceBrokerDAL daObj = new TransferInvoiceBrokerDAL();
           daObj.Map = mapper;

           IList<Ubicacion> Entity = null;

           try
           {
               mapper.BeginTransaction();
               Entity = daObj.SelectLocationOfCompanyByAddress(param);
               mapper.CommitTransaction();
           }
           catch (SupplyTrackException e)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw e;
           }
           catch (Exception ex)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login,
                   HttpContext.Current.Request.Url.AbsoluteUri);
           }

           return Entity;
       }

       [DataObjectMethod(DataObjectMethodType.Select, false)]
       public IList<Ubicacion> SelectDefaultLocationOfCompany(UbicacionFinder param)
       {
           TransferInvoiceBrokerDAL daObj = new TransferInvoiceBrokerDAL();
           daObj.Map = mapper;

           IList<Ubicacion> Entity = null;

           try
           {
               mapper.BeginTransaction();
               Entity = daObj.SelectDefaultLocationOfCompany(param);
               mapper.CommitTransaction();
           }
           catch (SupplyTrackException e)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw e;
           }
           catch (Exception ex)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login,
                   HttpContext.Current.Request.Url.AbsoluteUri);
           }

           return Entity;
       }

       /// <summary>
       /// Funcion que valida la existencia de la Parte por Numero de Parte y Compañía.
       /// </summary>
       public int ValidCompanyPart(string CompanyPartNumber, int idCompany, char Type)
       {
           int retValor = -1;
           ParteModeloFinder locFinder = new ParteModeloFinder();
           locFinder.NumeroParteCompania = CompanyPartNumber;
           locFinder.IdCompania = idCompany;
           locFinder.Tipo = Type;
           IList<ParteModelo> lstPartes = SelectPartModelByNumber(locFinder);
           if (lstPartes.Count > 0)
           {
               retValor = lstPartes[0].IdParte;
           }
           return retValor;
       }
       [DataObjectMethod(DataObjectMethodType.Select, false)]
       private IList<ParteModelo> SelectPartModelByNumber(ParteModeloFinder param)
       {
           TransferInvoiceBrokerDAL locDA = new TransferInvoiceBrokerDAL();
           locDA.Map = mapper;

           IList<ParteModelo> Entity = null;

           try
           {
               Entity = locDA.SelectParteModeloByNumber(param);
           }
           catch (SupplyTrackException e)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw e;
           }
           catch (Exception ex)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login,
                   HttpContext.Current.Request.Url.AbsoluteUri);
           }

           return Entity;
       }
      /// <summary>
       /// Funcion que valida la existencia de la Orden por Numero Orden, Numero de COmpañía, Numero de Proveedor.
      /// </summary>
       public int ValidPurchaseOrder(int IdCompany, int IdSupplier, string OrderNumber)
       {
           int retValor = -1;
           OrdenCompraFinder locFinder = new OrdenCompraFinder();
           OrdenCompraBLL locOrden = new OrdenCompraBLL(new LoginInfo());
           locFinder.IdCompania = IdCompany;
           locFinder.NumeroOrden = OrderNumber;
           locFinder.IdProveedor = IdSupplier;

           IList<OrdenCompra> locOrders = locOrden.SelectByNumber(locFinder);
           if (locOrders.Count > 0)
           {
               retValor = locOrders[0].IdOrden;
           }
           return retValor;
       }


       /// <summary>
       /// Funcion que valida la existencia del detalle de la Orden por match de Item Detalle, 
       /// Numero de Parte Modelo e Id de la Orden.
       /// </summary>
       public OrdenDetalle ValidOrderDetailItem(int itemOrder, int idPart, int idOrder)
       {
           OrdenDetalle locDetail = new OrdenDetalle();
           OrdenDetalleFinder param = new OrdenDetalleFinder(); ;
           TransferInvoiceBrokerDAL locBrokerDAL = new TransferInvoiceBrokerDAL();
           locBrokerDAL.Map = mapper;

           param = new OrdenDetalleFinder();
           param.IdOrden = idOrder;
           param.Item = itemOrder;
           param.IdPartModel = idPart;
           IList<OrdenDetalle> locOrdenesDetail = locBrokerDAL.SelectByItem(param);
           if (locOrdenesDetail.Count > 0)
           {
               return locOrdenesDetail[0];
           }
           return null;

       }

       /// <summary>
       /// Funcion que valida si la Transferencia Factura ya existe en la Base de datos.
       /// </summary>
       public TransferInvoiceDetailBroker ValidInvoiceItemNumber(int item, int idInvoice)
       {
           TransferInvoiceDetailBrokerDAL locDA = new TransferInvoiceDetailBrokerDAL();
           locDA.Map = mapper;

           IList<TransferInvoiceDetailBroker> detail = null;
           TransferInvoiceDetailBrokerFinder locFind = new TransferInvoiceDetailBrokerFinder();
           locFind.IdInvoice = idInvoice;
           locFind.Item = item;
           try
           {
               detail = locDA.Select(locFind);
               if (detail.Count > 0)
               {
                   return detail[0];
               }
           }
           catch (SupplyTrackException e)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw e;
           }
           catch (Exception ex)
           {
               //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
               if (mapper.IsSessionStarted) mapper.RollBackTransaction();
               throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login,
                   HttpContext.Current.Request.Url.AbsoluteUri);
           }
           return null;
       }

       /// <summary>
       /// Funcion que valida si la Liberacio de Detalle de la Orden ya existe en al Base de datos 
       /// </summary>
       public int validRelease(string releaseNumber, int idOrderDetail, int idCompany)
       {
           IList <Release> LocRelease;
           TransferInvoiceBrokerDAL locDA = new TransferInvoiceBrokerDAL();
           locDA.Map = mapper;
           ReleaseFinder locFind = new ReleaseFinder();
           locFind.Number = releaseNumber;
           locFind.IdOrderDetail = idOrderDetail;
           locFind.IdCompany = idCompany;
          
           LocRelease = locDA.SelectRelease(locFind);
           if (LocRelease.Count > 0)
           return LocRelease[0].IdRelease;
           else return -1;

        }

       public int ValidReleaseDetail(DateTime date, int idRelease)
       {
           IList<ReleaseDetail> LocReleaseDetail;
           TransferInvoiceBrokerDAL locDA = new TransferInvoiceBrokerDAL();
           locDA.Map = mapper;
           ReleaseDetailFinder locFind = new ReleaseDetailFinder();
           locFind.IdRelease = idRelease;
           locFind.Date = date;

           LocReleaseDetail = locDA.SelectReleaseDetail(locFind);
           if (LocReleaseDetail.Count > 0)
               return LocReleaseDetail[0].IdReleaseDetail;
           else return -1;
       }

          public IList<TransferInvoiceBroker> getInvocesByDate(int idCompany, DateTime DateStart, DateTime DateEnd, char Type)
          {
              TransferInvoiceBrokerDAL locTransferInvoiceBrokerDAL = new TransferInvoiceBrokerDAL();
              locTransferInvoiceBrokerDAL.Map = mapper;

              IList<TransferInvoiceBroker> locTransferInvoiceBroker = null;
              TransferInvoiceBrokerFinder locFinder = new TransferInvoiceBrokerFinder();
              locFinder.IdCompany = idCompany;
              locFinder.DateStart = DateStart;
              locFinder.DateEnd = DateEnd;
              locFinder.InvoiceType = Type;
              try
              {
                  locTransferInvoiceBroker = locTransferInvoiceBrokerDAL.SelectTransferInvoceBrokerByDate(locFinder);
              }
              catch (SupplyTrackException e)
              {
                  //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                  if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                  throw e;
              }
              catch (Exception ex)
              {
                  //cerramos la trasaccion atómica por si fuera necesario en cualquier punto de la excepción
                  if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                  throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login,
                      HttpContext.Current.Request.Url.AbsoluteUri);
              }

              return locTransferInvoiceBroker;
          }

    }
}
