/*
 * Runs iBATIS.NET statements for transactions: an update-or-insert that returns an int, AND and OR
 * searches driven by a TransactionData finder, and TransactionData lookups by purchase order id or
 * transport document id. Each method fills the inherited mapper from Mapper.Instance() when it is
 * null and passes its own statement name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Generic;  		
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Capa de datos de Transacciones
    /// </summary>
    public class TransactionDAL : GenericDAL<Transaction, int, TransactionData>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public TransactionDAL()
            : base()
        {
            // The methods below name their statements directly and never read these fields.
            selectString = "";
            selectObjectString = "";
        }

        public int TransactionUpdateInsert(TransactionData finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            // QueryForObject<int> returns the single scalar the statement yields, typed as an int;
            // what that number means is set by the mapped SQL.
            return mapper.QueryForObject<int>("TransactionUpdateInsert", finder);
        }

        /// <summary>
        /// Select And busqueda de transacciones
        /// </summary>
        public IList<Transaction> TransactionSelectAND(TransactionData finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            // The AND and OR searches take the same finder type and differ only in the statement
            // they run.
            return mapper.QueryForList<Transaction>("TransactionSelectAND", finder);
        }

        /// <summary>
        /// Select OR busqueda de transacciones
        /// </summary>
        public IList<Transaction> TransactionSelectOR(TransactionData finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<Transaction>("TransactionSelectOR", finder);
        }

        public IList<TransactionData> SelectPurchaseOrderTransactions(int idPurchaseOrder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            IList<TransactionData> finder = mapper.QueryForList<TransactionData>("SelectPurchaseOrderTransactions", idPurchaseOrder);
            try
            {
                // Writes the row count to the error log as an Exception message. Any failure while
                // logging is swallowed, so the query result is still returned.
                ErrorLog.Insert(new Exception("SelectPurchaseOrderTransactions: " + finder.Count)); 
            }
            catch { }
            return finder;
        }

        public IList<TransactionData> SelectTransportDocumentTransactions(int idTransportDocument)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            // Same lookup shape as the purchase-order query, without the count logging.
            IList<TransactionData> finder = mapper.QueryForList<TransactionData>("SelectTransportDocumentTransactions", idTransportDocument);
            return finder;
        }
    }
}
