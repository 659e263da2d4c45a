/*
 * Wraps the links between orders, invoices and shipments. Most methods forward to a single DAL
 * instance created with each BLL object. SelectOrderByIdShipmentTraficoOrderNumber instead runs
 * its own parameterized SQL on ApplicationSettings.ConnectionString through DataSetHelper. That
 * query lists the distinct orders reached from a shipment through its invoice links, and the
 * method returns null instead of throwing when the query fails.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;


namespace SupplyTrack.BLL
{
    public class OrderXInvoiceXTraficoBLL : GenericBLL<OrderXInvoiceXTrafico, OrderXInvoiceXTraficoDAL, int, OrderXInvoiceXTrafico>
    {
        /// <summary>
        /// One DAL per BLL object, reused by all of its calls; it is not given the base mapper.
        /// </summary>
        OrderXInvoiceXTraficoDAL objOrderXInvoiceXTraficoDAL = new OrderXInvoiceXTraficoDAL();

        public OrderXInvoiceXTraficoBLL(LoginInfo li) : base(li) { }


        #region Method

        public int InsertOrderXInvoiceXTrafico(OrderXInvoiceXTrafico objParam)
        {
            return objOrderXInvoiceXTraficoDAL.InsertOrderXInvoiceXTrafico(objParam);
        }

        public void UpdateOrderXInvoiceXTrafico(OrderXInvoiceXTrafico objParam)
        {
            objOrderXInvoiceXTraficoDAL.UpdateOrderXInvoiceXTrafico(objParam);
        }

        public IList<OrderXInvoiceXTrafico> SelectOITByIdInvoiceXShipmentTrafico(int objParam)
        {
            return objOrderXInvoiceXTraficoDAL.SelectOITByIdInvoiceXShipmentTrafico(objParam);
        }

        public void DeleteOXIXTByIdInvoiceXShipmentTrafico(int Id)
        {
            objOrderXInvoiceXTraficoDAL.DeleteOXIXTByIdInvoiceXShipmentTrafico(Id);
        }

        public DataSet SelectOrderByIdShipmentTraficoOrderNumber(int idShipmentTrafico)
        {
            // Orders missing from ST_OrdenCompra fall back to the OrderNumber and OrderDate stored
            // on the link row. tipo defaults to 1 when OperationType is 'I' and to 0 otherwise.
            // Dates use style 103 (dd/mm/yyyy). The supplier is the invoice's IdProveedor for 'I'
            // and IdCompania otherwise, or '' if no entity matches.
            string lsSQL = @"SELECT DISTINCT co.IdOrdenCompra AS idOrden, ISNULL(co.Compra, CASE WHEN ST.OperationType = 'I' THEN 1 ELSE 0 END) as tipo,ISNULL(co.NumeroOrdenCompra,OIT.OrderNumber) as numeroOrden
                                       ,ISNULL((convert(VARCHAR,co.FechaCreacion,103)),oit.OrderDate)  AS Fecha
                                       ,ISNULL(ENT.NombreCorto,'') AS Proveedor
                                from ST_InvoiceXShipmentTrafico ixt
                                INNER JOIN ST_Facturas F ON F.IdFactura = IXT.IdInvoice
                                INNER JOIN ST_ShipmentTrafico AS ST ON ST.IdShipmentTrafico = IXT.IdShipmentTrafico
								inner join ST_OrderXInvoiceXTrafico oit on oit.IdInvoiceXShipmentTrafico = ixt.IdInvoiceXShipmentTrafico
								LEFT join ST_OrdenCompra co on CO.IdOrdenCompra =  OIT.IdOrder
                                LEFT JOIN GT_Entidades AS ENT ON ENT.IdEntidad = CASE WHEN ST.OperationType = 'I' THEN F.IdProveedor ELSE F.IdCompania END
								where ixt.IdShipmentTrafico = @IdShipmentTrafico";

            try
            {
                // The shipment ID is sent as @IdShipmentTrafico instead of being concatenated into
                // the SQL text.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, lsSQL,
                    new SqlParameter[] { new SqlParameter("@IdShipmentTrafico", idShipmentTrafico) });
            }
            catch (Exception)
            {
                // Any exception is swallowed here, so callers must treat null as a failed query.
                return null;
            }
        }
        
        #endregion Method
    
    }
}
