/*
 * Reads and writes invoice-to-shipment-trafico links through named mapper statements on the lazily
 * created inherited mapper.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Validators;
using SupplyTrack.Exceptions;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class InvoiceXShipmentTraficoDAL : GenericDAL<InvoiceXShipmentTrafico, int, InvoiceXShipmentTrafico>
    {
        #region Implementacion
        public InvoiceXShipmentTraficoDAL() : base()
        {
            // This is the same statement name that InsertInvoiceXShipmentTrafico below runs.
            insertString = "InsertInvoiceXShipmentTrafico";
        }

        /// <summary>
        /// Runs the insert statement through QueryForObject&lt;int&gt;, so the caller gets the int
        /// the statement selects back rather than what mapper.Insert would return.
        /// </summary>
        public int InsertInvoiceXShipmentTrafico(InvoiceXShipmentTrafico objParam)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("InsertInvoiceXShipmentTrafico", objParam);
        }

        /// <summary>
        /// Deletes by the integer id passed in.
        /// </summary>
        public void DeleteInvoiceXShipmentTrafico(int objParam)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteInvoiceXShipmentTrafico", objParam);
        }

        public InvoiceXShipmentTrafico SelectInvoiceXShipmentTraficoById(int idIMT)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<InvoiceXShipmentTrafico>("SelectInvoiceXShipmentTraficoById", idIMT);
        }

        /// <summary>
        /// Returns every link row for the given shipment-trafico id.
        /// </summary>
        public IList<InvoiceXShipmentTrafico> SelectInvoiceXShipmentTraficoByShipmentTrafico(int objParam)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<InvoiceXShipmentTrafico>("SelectInvoiceXShipmentTraficoByShipmentTrafico", objParam);
        }



        /// <summary>
        /// Passes IdFactura to the ObtenerTraficoPadre statement and returns all its rows as a
        /// list.
        /// </summary>
        public IList<InvoiceXShipmentTrafico> ObtenerTraficoPadre(int IdFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<InvoiceXShipmentTrafico>("ObtenerTraficoPadre", IdFactura);
        }

        #endregion

    }
}
