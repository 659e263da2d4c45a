/*
 * Business-layer entry point for cargo orders, built on GenericBLL. Most methods forward to one
 * shared CargoOrderDAL field. Two methods run stored procedures directly through DataSetHelper
 * with caller-built SqlParameter arrays, and GetCargoOrderNumberPattern produces the next order
 * number through CargoOrderNumberPatternBLL. Error handling differs by method: the select,
 * monitor, open and close methods log through ErrorLogBLL and then return null or nothing,
 * GetListCargoOrderClose wraps failures in SupplyTrackUnhandledException, and the rest let
 * exceptions reach the caller. Callers of the logging methods must therefore check for null.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Kinda BLL for class 'CargoOrderBLL', inherit for this class with specific configuration
    /// </summary>
    public class CargoOrderBLL : GenericBLL<CargoOrder, CargoOrderDAL, int, CargoOrder>
    {
        /// <summary>
        /// This DAL instance is created with the BLL and used by most instance methods;
        /// GetListCargoOrderClose and the static UpdateReceiptDateCarrierOutDate create their own.
        /// </summary>
        private CargoOrderDAL objCargoOrderDAL = new CargoOrderDAL();

        public CargoOrderBLL(LoginInfo li)
            : base(li) { }

        public DataSet GetInformationForSearch(SqlParameter[] parameters)
        {

            try
            {
                // Runs dbo.ST_SearchCargoOrder against the application connection string, so the
                // parameter names and types must match that procedure.
                return DataSetHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_SearchCargoOrder", parameters);
            }
            catch (Exception Ex)
            {
                throw (Ex);
            }
        }

        /// <summary>
        /// consulta el último consecutivo generado y genera uno nuevo en el siguiente tipo de operación
        /// </summary>
        /// <param name="IdUbRecibo"></param>
        /// <param name="TipoOp"></param>
        /// <returns></returns>
        public string GetCargoOrderNumberPattern(int IdUbRecibo, char TipoOp)
        {
            // Stays null when no active pattern exists for the office location and operation type,
            // so callers get null instead of a number.
            string itemCargoOrder = null;
            long numeroEntrada;

            CargoOrderNumberPatternBLL objCargoOrderNumberPatternBLL = new CargoOrderNumberPatternBLL(li);
            CargoOrderNumberPattern objCargoOrderNumberPattern = new CargoOrderNumberPattern();

            objCargoOrderNumberPattern.Active = true;
            objCargoOrderNumberPattern.OperationType = TipoOp;
            objCargoOrderNumberPattern.IdOfficeLocation = IdUbRecibo;

            // The pattern is matched on Active, OperationType and IdOfficeLocation, and its
            // existence is checked before the full object is loaded.
            if (objCargoOrderNumberPatternBLL.ExistCargoOrderNumberPattern(objCargoOrderNumberPattern))
            {
                objCargoOrderNumberPattern = objCargoOrderNumberPatternBLL.SelectObjCargoOrderNumberPattern(objCargoOrderNumberPattern);

                if (objCargoOrderNumberPattern != null)
                {
                    // Asks CargoOrderNumberPatternBLL for the next entry number for this pattern,
                    // then lets the pattern turn that number into the order-number string.
                    numeroEntrada = objCargoOrderNumberPatternBLL.NextEntryNumberPattern(objCargoOrderNumberPattern);
                    itemCargoOrder = objCargoOrderNumberPattern.GenerateNumber(numeroEntrada);
                }
            }
            return itemCargoOrder;
        }

        /// <summary>
        /// Obtiene los datos de una CargoOrder por medio del Id
        /// </summary>
        public CargoOrder SelectCargoOrderById(int IdCargoOrder)
        {
            try
            {
                return this.objCargoOrderDAL.SelectCargoOrderById(IdCargoOrder);
            }
            catch (Exception ex)
            {
                // Failures are logged with the current login and become a null result, so callers
                // see null instead of an exception.
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                return null;
            }
        }

        /// <summary>
        /// Obtiene los datos de una CargoOrder por medio del id del a Sucursal
        /// </summary>
        public IList<CargoOrder> SelectCargoOrderByIdOfficeLocation(CargoOrder IdCargoOrder)
        {
            try
            {
                return this.objCargoOrderDAL.SelectCargoOrderByIdOfficeLocation(IdCargoOrder);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                return null;
            }
        }

        public void CloseCargoOrder(int value)
        {
            try
            {
                objCargoOrderDAL.CloseCargoOrder(value);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller receives no exception when the
                // DAL call fails; OpenCargoOrder behaves the same way.
                ErrorLogBLL.InsertErrorLog(ex, this.li);
            }
        }

        public void OpenCargoOrder(int value)
        {
            try
            {
                objCargoOrderDAL.OpenCargoOrder(value);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
            }
        }

        /// <summary>
        /// Verifica sí el número de orden ya esta registrado
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool ExistsCargoOrderNumber(CargoOrder param)
        {
            // Duplicate-number check delegated to the DAL with no logging, so any error reaches
            // the caller.
            return objCargoOrderDAL.ExistsCargoOrderNumber(param);
        }

        /// <summary>
        /// Obtiene todos los Destinos Finales que pertenecen a una orden
        /// </summary>
        /// <param name="idCargoOrder"></param>
        /// <returns></returns>
        public IList<int> ObtieneDestinosFinalesOrden(int idCargoOrder)
        {
            return objCargoOrderDAL.ObtieneDestinosFinalesOrden(idCargoOrder);
        }

        public IList<CargoOrderMonitor> SelectCargoOrderForMonitor(CargoOrderParams CargoOrderParams)
        {
            try
            {
                return objCargoOrderDAL.SelectCargoOrderForMonitor(CargoOrderParams);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                return null;
            }
        }

        public IList<CargoOrderMonitor> SelectCargoOrderScanned(CargoOrderParams CargoOrderParams)
        {
            try
            {
                return objCargoOrderDAL.SelectCargoOrderScanned(CargoOrderParams);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                return null;
            }
        }

        /// <summary>
        /// The CargoOrder built here serves only as a parameter holder carrying the company id and
        /// the search value.
        /// </summary>
        public IList<ObjectWS> GetListCargoOrderClose(string value, int idCompany)
        {
            CargoOrderDAL cargoOrderDAL = new CargoOrderDAL();
            CargoOrder param = new CargoOrder();

            param.IdCompany = idCompany;
            param.Value = value;

            try
            {
                return cargoOrderDAL.GetListCargoOrderClose(param);
            }
            catch (Exception ex)
            {
                // Wraps the failure with the connection, the login and the current request URL.
                // Reading HttpContext.Current means this path requires an active web request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public DataSet GetScannedItems(SqlParameter[] parameters)
        {
            try
            {
                // Runs dbo.GetScannedItems directly with caller-supplied parameters, in the same
                // way as GetInformationForSearch.
                return DataSetHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.GetScannedItems", parameters);
            }
            catch (Exception Ex)
            {
                throw (Ex);
            }
        }

        public bool ExistsCargoOrderScanned(int param)
        {
            return objCargoOrderDAL.ExistsCargoOrderScanned(param);
        }

        /// <summary>
        /// IDsCompanias is passed through as one string, and the culture comes from
        /// LoginInfo.CurrentLoginInfo instead of the login given to the constructor.
        /// </summary>
        public IList<ObjectWS> GetListOrderPurchaseSales(string IDsCompanias, string Value)
        {
            CargoOrder CargoOrderParam = new CargoOrder();

            CargoOrderParam.IDsCompania = IDsCompanias;
            CargoOrderParam.Value = Value;
            CargoOrderParam.Culture = LoginInfo.CurrentLoginInfo.Culture;

            return objCargoOrderDAL.GetListOrderPurchaseSales(CargoOrderParam);
        }

        public IList<CargoOrder> GetReceiptDateCarrierOutDateByIdShipmentTrafico(int IdShipmentTrafico)
        {
            try
            {
                return objCargoOrderDAL.GetReceiptDateCarrierOutDateByIdShipmentTrafico(IdShipmentTrafico);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                return null;
            }
        }

        /// <summary>
        /// Because this method is static, it uses a new DAL and no LoginInfo, and exceptions go to
        /// the caller instead of being logged.
        /// </summary>
        public static void UpdateReceiptDateCarrierOutDate(CargoOrder obj)
        {
            CargoOrderDAL dal = new CargoOrderDAL();
            try
            {
                dal.UpdateReceiptDateCarrierOutDate(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetIdShipmentTraficoByIdCargoOrder(int IdCargoOrder)
        {
            return objCargoOrderDAL.GetIdShipmentTraficoByIdCargoOrder(IdCargoOrder);
        }
    }
}
