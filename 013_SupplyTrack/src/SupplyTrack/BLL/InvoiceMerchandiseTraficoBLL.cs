/*
 * Business-layer access to invoice-merchandise records for traffic shipments. Most methods forward
 * to the single InvoiceMerchandiseTraficoDAL held by the instance and return its counts, records
 * or existence results unchanged. The one exception runs a stored procedure directly through
 * DataSetHelper with the application's connection string, bypassing the DAL.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class InvoiceMerchandiseTraficoBLL : GenericBLL<InvoiceMerchandiseTrafico, InvoiceMerchandiseTraficoDAL, Int32, InvoiceMerchandiseTrafico>
    {
        /// <summary>
        /// Created with the BLL instance and shared by every method except
        /// SelectShipmentTraficoMerchandise.
        /// </summary>
        private InvoiceMerchandiseTraficoDAL objDAL = new InvoiceMerchandiseTraficoDAL();
        
        #region Constructor
        public InvoiceMerchandiseTraficoBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }
        #endregion

        public int ExistsInvoiceMerchandiseTrafico(InvoiceMerchandiseTrafico objIMT)
        {
            return objDAL.ExistsInvoiceMerchandiseTrafico(objIMT);
        }

        public InvoiceMerchandiseTrafico SelectInvoiceMerchandiseTraficoById(int idIMT)
        {
            return objDAL.SelectInvoiceMerchandiseTraficoById(idIMT);
        }

        /// <summary>
        /// This method is internal to the assembly. The caller must build SqlParameter entries that
        /// match the stored procedure's parameters, and the whole result comes back as a DataSet.
        /// </summary>
        internal DataSet SelectShipmentTraficoMerchandise(SqlParameter[] arrParams)
        {
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.GetShipmentTraficoMerchandiseByIdShipmentTrafico", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int ExistsInvoiceInMerchandise(InvoiceMerchandiseTrafico objIMT)
        {
            return objDAL.ExistsInvoiceInMerchandise(objIMT);
        }

        public void DeleteInvoiceMerchandiseTrafico(int value)
        {
            objDAL.DeleteInvoiceMerchandiseTrafico(value);
        }

        public int SelectCountDetallesByInvoiceMerchandise(int value)
        {
            return objDAL.SelectCountDetallesByInvoiceMerchandise(value);
        }
    }
}
