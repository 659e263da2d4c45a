/*
 * Reads and deletes links between invoices and shipment traffic records. Most methods forward to a
 * single DAL instance held by each BLL object. GetInvoiceXShipmentTraficoXId instead runs the
 * stored procedure dbo.GetInvoicesXShipmentTraficoXId directly on the configured connection string
 * and returns its DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Brimelor.Shared;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class InvoiceXShipmentTraficoBLL : GenericBLL<InvoiceXShipmentTrafico, InvoiceXShipmentTraficoDAL, int, InvoiceXShipmentTrafico>
    {
        /// <summary>
        /// One DAL instance is created with each BLL object and shared by all the forwarding
        /// methods.
        /// </summary>
        private InvoiceXShipmentTraficoDAL objShipmentDAL = new InvoiceXShipmentTraficoDAL();

        #region Operaciones Constructor

        public InvoiceXShipmentTraficoBLL(LoginInfo li)
            : base(li)
        {

        }

        #endregion Operaciones Constructor

        public DataSet GetInvoiceXShipmentTraficoXId(SqlParameter[] parameters)
        {
            try
            {
                // The caller's parameters go to the procedure as they are, so their names and
                // types must match what the procedure declares.
                return DataSetHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.GetInvoicesXShipmentTraficoXId", parameters);
            }
            catch (Exception exc) { throw exc; }
        }

        public void DeleteInvoiceXShipmentTrafico(int objParam)
        {
            objShipmentDAL.DeleteInvoiceXShipmentTrafico(objParam);
        }

        public InvoiceXShipmentTrafico SelectInvoiceXShipmentTraficoById(int idIMT)
        {
            return objShipmentDAL.SelectInvoiceXShipmentTraficoById(idIMT);
        }

        public IList<InvoiceXShipmentTrafico> SelectInvoiceXShipmentTraficoByShipmentTrafico(int objParam)
        {
            return objShipmentDAL.SelectInvoiceXShipmentTraficoByShipmentTrafico(objParam);
        }

        /// <summary>
        /// Returns the DAL's list of link records for the given invoice id; no error handling is
        /// applied here.
        /// </summary>
        public IList<InvoiceXShipmentTrafico> ObtenerTraficoPadre(int IdFactura)
        {
            return objShipmentDAL.ObtenerTraficoPadre(IdFactura);
        }
    }
}
